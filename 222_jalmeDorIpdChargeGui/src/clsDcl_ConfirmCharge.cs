/*
 * Supports in-patient charge confirmation. It lists patients and charge lines awaiting
 * confirmation, confirms, cancels or deletes charges, and registers invoice refunds after
 * confirmation. It also fetches supporting lookups: patient status, bed status, refund-apply
 * confirmation, wards, pay types, doctors, executing departments and operator serial info. Each
 * method builds a new service proxy, forwards the inherited objPrincipal and its own arguments,
 * and hands the service's result code and out values straight back. Exceptions are logged to
 * clsLogText and swallowed, so the caller sees a result of 0 instead of an exception. Methods with
 * Repare in their names form a parallel set for listing patients, listing charge data and
 * confirming. Only m_lngGetUnConfirmPatient chooses its service method from a setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Ipd.Charge.Svc;
using jalmeDor.Ipd.Base.Svc;
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using Inf_clsCommonQuery = jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    ///  住院收费确认管理
    /// </summary>
    public class clsDcl_ConfirmCharge : clsDomainController_Base
    {
        /// <summary>
        /// Declares no fields, so every method depends only on its arguments, the inherited
        /// objPrincipal and the global hjalriria settings.
        /// </summary>
        public clsDcl_ConfirmCharge()
            : base()
        {

        }
        #region 获取科室未确认的病人记录条数
        /// <summary>
        /// 获取科室未确认的病人记录条数
        /// </summary>
        /// <param name="p_dtmBegin"></param>
        /// <param name="p_dtmEnd"></param>
        /// <param name="p_strCalAreaid"></param>
        /// <param name="p_intFlag"></param>
        /// <param name="InpatientNO"></param>
        /// <param name="CreateAreaID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetUnConfirmPatient(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCalAreaid, int p_intFlag, string InpatientNO, string CreateAreaID, out  DataTable dtResult)
        {
            // Required by the compiler so the out table has a value on the catch path. The caller
            // sees null when the proxy cannot be created.
            dtResult = null;
            // Stays 0 unless one of the two service calls returns normally.
            long m_lngRes = 0;
            Inf_clsHISZYNoTransation_Svc m_objCommonService = null;
            try
            {
                // The proxy is created before the version check, so a failure to create it skips
                // both branches.
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // When the version check for enmDeriveVersion.emdOBDATIX passes, the _Obdatix service
                // method runs instead. Both branches take identical arguments, so callers need no
                // change when the setting differs.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.emdOBDATIX))
                {
                    // The version check runs inside the try block on every call. If it throws, the
                    // error is logged, the method returns 0 and dtResult stays null.
                    m_lngRes = m_objCommonService.m_lngGetUnConfirmPatient_Obdatix(objPrincipal, p_dtmBegin, p_dtmEnd, p_strCalAreaid, p_intFlag, InpatientNO, CreateAreaID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    m_lngRes = m_objCommonService.m_lngGetUnConfirmPatient(objPrincipal, p_dtmBegin, p_dtmEnd, p_strCalAreaid, p_intFlag, InpatientNO, CreateAreaID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }

            // The code returned is whichever branch ran, with no change applied here.
            return m_lngRes;
        }


        /// <summary>
        /// This always calls the _Obdatix service method, with no version check. Unlike most calls
        /// here, it passes no hjalriria ID.
        /// </summary>
        public long m_lngGetUnConfirmReparePatient(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strCalAreaid, int p_intFlag, string InpatientNO, string CreateAreaID, out  DataTable dtResult)
        {
            // Same default as the non-Repare list: null when the proxy cannot be created.
            dtResult = null;
            long m_lngRes = 0;
            Inf_clsCharge m_objCommonService = null;
            try
            {
                // This Repare list is served by Inf_clsCharge, while m_lngGetUnConfirmPatient uses
                // Inf_clsHISZYNoTransation_Svc.
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsCharge>();
                m_lngRes = m_objCommonService.m_lngGetUnConfirmReparePatient_Obdatix(objPrincipal, p_dtmBegin, p_dtmEnd, p_strCalAreaid, p_intFlag, InpatientNO, CreateAreaID, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }

            return m_lngRes;
        }
        #endregion


        #region 获取病人费用信息

        #region 获取未确认费用信息(重载方法二)
        /// <summary>
        /// Takes the order-execution IDs whose pending charge lines are wanted. The list and
        /// p_intFlag are forwarded as given, and a null or empty list is not checked here.
        /// </summary>
        public long m_lngGetUnConfirmData(List<string> p_glsOrderexecID, int p_intFlag, out DataTable dtResult)
        {
            dtResult = null;
            long m_lngRes = 0;

            Inf_clsHISZYNoTransation_Svc m_objCommonService = null;
            try
            {
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // The rows in dtResult are whatever the service returns for these IDs; nothing is
                // filtered on this side.
                m_lngRes = m_objCommonService.m_lngGetUnConfirmData(objPrincipal, p_glsOrderexecID, p_intFlag, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }

            return m_lngRes;
        }

        /// <summary>
        /// Counterpart of m_lngGetUnConfirmData for the Repare set, with the same parameters. It is
        /// served by Inf_clsCommonQuery rather than Inf_clsHISZYNoTransation_Svc.
        /// </summary>
        public long m_lngGetUnConfirmRepareData(List<string> p_glsOrderexecID, int p_intFlag, out DataTable dtResult)
        {
            dtResult = null;
            long m_lngRes = 0;
            Inf_clsCommonQuery m_objCommonService = null;

            try
            {
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // The hjalriria ID is passed here, unlike in m_lngGetUnConfirmReparePatient.
                m_lngRes = m_objCommonService.m_lngGetUnConfirmRepareData(objPrincipal, p_glsOrderexecID, p_intFlag, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }

            return m_lngRes;
        }
        #endregion
        #endregion


        #region 获取病人状态
        /// <summary>
        /// 获取病人状态
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strStatus"></param>
        /// <returns></returns>
        public long m_lngGetPatientStatus(string p_strRegisterID, out string p_strStatus)
        {
            p_strStatus = null;
            // This second assignment replaces the first one. If the service is never reached, the
            // caller therefore receives an empty string rather than null.
            p_strStatus = string.Empty;
            long m_lngRes = 0;

            Inf_clsHISZYNoTransation_Svc m_objCharge = null;
            try
            {
                m_objCharge = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // The status string is filled by the service; this method neither checks nor maps
                // its value.
                m_lngRes = m_objCharge.m_lngGetPatientStatus(objPrincipal, p_strRegisterID, out p_strStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCharge != null) { m_objCharge = null; }
            }

            return m_lngRes;
        }
        #endregion

        #region 撤销收费
        /// <summary>
        /// 撤销收费
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_glsPChargeID"></param>
        /// <param name="p_gDicResult"></param>
        /// <param name="p_strOrderExecutID"></param>
        /// <param name="intFlag"></param>
        /// <returns></returns>
        public long m_lngCancelCharge(string p_strEmpID, List<string> p_glsPChargeID, out Dictionary<string, clsCancelCharge_VO> p_gDicResult, string p_strOrderExecutID, out int intFlag)
        {
            // The dictionary stays null if the proxy cannot be created.
            p_gDicResult = null;
            // intFlag starts at 0 and is replaced only by the service's value.
            intFlag = 0;
            long m_lngRes = 0;
            Inf_clsHISZYNoTransation_Svc m_objCharge = null;
            try
            {
                m_objCharge = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // p_glsPChargeID lists the charge records to cancel, and p_strOrderExecutID is
                // sent beside it. Results come back in p_gDicResult keyed by a string, and intFlag
                // is filled by the service.
                m_lngRes = m_objCharge.m_lngCancelCharge(objPrincipal, p_strEmpID, p_glsPChargeID, out p_gDicResult, p_strOrderExecutID, out intFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCharge != null) { m_objCharge = null; }
            }

            return m_lngRes;
        }
        #endregion

        #region 确认收费
        /// <summary>
        /// 确认收费
        /// </summary>
        /// <param name="p_glsPChargeID"></param>
        /// <param name="EmpID"></param>
        /// <param name="p_glsSeccu"></param>
        /// <returns></returns>
        public long m_lngConfirmCharge(List<string> p_glsPChargeID, string EmpID, out List<string> p_glsSeccu)
        {
            // p_glsSeccu stays null if the proxy cannot be created, so a caller that iterates it
            // must handle null.
            p_glsSeccu = null;
            long m_lngRes = 0;
            Inf_clsCharge m_objCharge = null;
            try
            {
                m_objCharge = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // The operator ID goes with the charge IDs. The list written to p_glsSeccu is
                // whatever the service returns.
                m_lngRes = m_objCharge.m_lngConfirmCharge(objPrincipal, p_glsPChargeID, EmpID, out p_glsSeccu, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCharge != null) { m_objCharge = null; }
            }

            return m_lngRes;
        }

        /// <summary>
        /// Unlike m_lngConfirmCharge, this method passes no operator ID. The order-execution IDs
        /// and charge IDs go as two separate lists, and nothing here checks that they line up.
        /// </summary>
        public long m_lngConfirmRepareCharge(List<string> p_glsOrderExecID, List<string> p_glsPChargeID, out List<string> p_glsSeccu)
        {
            p_glsSeccu = null;
            long m_lngRes = 0;
            Inf_clsCharge m_objCharge = null;
            try
            {
                m_objCharge = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // The out list is produced by the service; its default of null stays when the
                // proxy cannot be created.
                m_lngRes = m_objCharge.m_lngConfirmRepareCharge(objPrincipal, p_glsOrderExecID, p_glsPChargeID, out p_glsSeccu, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCharge != null) { m_objCharge = null; }
            }

            return m_lngRes;
        }
        #endregion
        #region 确认收费后登记发票退款
        /// <summary>
        /// 确认收费后发票退款。
        /// </summary>
        /// <param name="ChargeIDArr"></param>
        /// <param name="EmpID"></param>
        /// <param name="EmpName"></param>
        /// <param name="p_glsApplyID"></param>
        /// <param name="p_glsRelationID"></param>
        /// <param name="intFlag">
        /// 1. ylfw_Info.ini配置文件PbItem_dw_ins_charge.m_strXMMC配置的发票项目
        /// 2. ylfw_Info.ini配置文件PbItem_dw_ins_charge.m_strXMMC3配置的发票项目
        /// 3. ylfw_Info.ini配置文件PbItem_dw_ins_charge.m_strXMMC4配置的发票项目
        /// 4. 非配置发票项目
        /// </param>
        /// <param name="p_glsErrorPchargeID"></param>
        /// <returns></returns>
        public long m_lngPatchRefundmentByConfirmCharge(ArrayList ChargeIDArr, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, int intFlag, out List<string> p_glsErrorPchargeID)
        {
            // The out list of charge IDs stays null if the proxy cannot be created.
            p_glsErrorPchargeID = null;
            long m_lngRes = 0;
            Inf_clsCharge m_objCharge = null;
            try
            {
                m_objCharge = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // ChargeIDArr is an untyped ArrayList, so the types of its elements are not
                // checked at compile time; its contents go to the service as they are.
                // p_glsApplyID and p_glsRelationID travel with it. Per the parameter notes,
                // intFlag picks the invoice item group, for example 4 for items outside the
                // configured groups.
                m_lngRes = m_objCharge.m_lngPatchRefundmentByConfirmCharge(objPrincipal, ChargeIDArr, EmpID, EmpName, p_glsApplyID, p_glsRelationID, intFlag, out p_glsErrorPchargeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCharge != null) { m_objCharge = null; }
            }

            return m_lngRes;
        }
        #endregion

        #region 根据确认方法所传ChargeIDArr
        /// <summary>
        /// 删除账单信息
        /// </summary>
        /// <param name="ChargeIDArr">格式化后的账龄账单编号</param>
        /// <param name="EmpID">操作员</param>
        /// <param name="EmpName">操作员姓名</param>
        /// <param name="intFlag"></param>
        /// <param name="p_strOrderId">药库医嘱ID</param>
        /// <param name="p_strOrderName">药品名称</param>
        /// <param name="p_strErrorMessage">检查异常</param>
        /// <param name="p_emhHjalriria"></param>
        /// <returns></returns>
        public long m_lngDelChargeByConfirmCharge(List<string> ChargeIDArr, string EmpID, string EmpName, int intFlag, string p_strOrderId, string p_strOrderName, out string p_strErrorMessage, enmHjalriria p_emhHjalriria)
        {
            // Only the error message needs a default here, and it is null when the proxy cannot be
            // created.
            p_strErrorMessage = null;

            long m_lngRes = 0;
            Inf_clsCharge m_objCharge = null;
            try
            {
                // Inf_clsCharge is used for deletion, the same service as confirmation and refund.
                m_objCharge = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // Both the enmHjalriria value and the hjalriria ID string are sent. Each comes from
                // a different source and may be used differently by the service.
                m_lngRes = m_objCharge.m_lngDelChargeByConfirmCharge(objPrincipal, ChargeIDArr, EmpID, EmpName, intFlag, p_strOrderId, p_strOrderName, out p_strErrorMessage, p_emhHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCharge)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCharge != null) { m_objCharge = null; }
            }

            // A nonzero code from the service comes back unchanged, with p_strErrorMessage holding
            // any message the service wrote.
            return m_lngRes;
        }
        #endregion

        #region 检查病人床是否撤消
        /// <summary>
        /// 检查病人床是否撤消
        /// </summary>
        /// <param name="p_strRegId"></param>
        /// <param name="p_blnLeveBed"></param>
        /// <returns></returns>
        public long m_lngCheckPatientBedStatus(string p_strRegId, out bool p_blnLeveBed)
        {
            // The caller sees false if the proxy cannot be created.
            p_blnLeveBed = false;
            long m_lngRes = 0;

            Inf_clsHISZYNoTransation_Svc m_objCommonQuery = null;
            try
            {
                m_objCommonQuery = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // The registration ID is the only key sent; the bool is set by the service.
                m_lngRes = m_objCommonQuery.m_lngCheckPatientBedStatus(objPrincipal, p_strRegId, out p_blnLeveBed, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonQuery != null) { m_objCommonQuery = null; }
            }

            return m_lngRes;
        }
        #endregion

        #region  检查发票退款户申请是否被确认
        /// <summary>
        /// 检查发票退款户申请是否被确认
        /// </summary>
        /// <param name="strApplyId"></param>
        /// <param name="intComfirmLevel"></param>
        /// <param name="blnIsHaveConfirmed"></param>
        /// <returns></returns>
        public long m_lngDclCheckInvoiceReturnApplyIsHaveConfirmed(string strApplyId, int intComfirmLevel, out bool blnIsHaveConfirmed)
        {
            // Defaults to true, the opposite of the bed-status check above. If the proxy cannot be
            // created, the caller is told the apply is already confirmed, and the result code 0 is
            // the only sign of the failure.
            blnIsHaveConfirmed = true;
            long lngRes = 0;
            Inf_clsSvc_ItemReturnComfirm_Query objInfClsSvcItemReturnComfirmQuery = null;

            try
            {
                objInfClsSvcItemReturnComfirmQuery = clsServiceProxyFactory.Create<Inf_clsSvc_ItemReturnComfirm_Query>();
                // This call goes to Inf_clsSvc_ItemReturnComfirm_Query, with intComfirmLevel
                // forwarded unchanged next to the apply ID.
                lngRes = objInfClsSvcItemReturnComfirmQuery.m_lngCheckInvoiceReturnApplyIsHaveConfirmed(objPrincipal, strApplyId, intComfirmLevel, out blnIsHaveConfirmed, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfClsSvcItemReturnComfirmQuery != null) { objInfClsSvcItemReturnComfirmQuery = null; }
            }
            return lngRes;
        }
        #endregion

        #region 查询所有病区信息
        /// <summary>
        /// 查询所有病区信息
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngDclGetAllNurseUnit(out DataTable dtResult)
        {
            // dtResult stays null if the call fails before the service is reached.
            dtResult = null;
            long lngRes = 0;
            Inf_clsBIHNoTransation objInfClsNoTrans = null;

            try
            {
                objInfClsNoTrans = clsServiceProxyFactory.Create<Inf_clsBIHNoTransation>();
                // Ward data comes from Inf_clsBIHNoTransation. The only inputs are the principal
                // and the hjalriria ID.
                lngRes = objInfClsNoTrans.m_lngGetAllNurseUnit(objPrincipal, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfClsNoTrans != null) { objInfClsNoTrans = null; }
            }
            return lngRes;
        }
        #endregion

        #region 查询支付类别信息
        /// <summary>
        /// 查询支付类别信息
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngDclGetPayTypeInfo(int p_intType, out DataTable dt)
        {
            // dt is cleared first so the catch path leaves it null.
            dt = null;
            long lngRes = 0;
            Inf_clsCommonQuery objInfClsCommonQuery = null;

            try
            {
                objInfClsCommonQuery = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // Pay-type rows are fetched from Inf_clsCommonQuery with only the principal and
                // the hjalriria ID.
                lngRes = objInfClsCommonQuery.m_lngGetPayTypeInfo(objPrincipal, out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfClsCommonQuery != null) { objInfClsCommonQuery = null; }
            }
            return lngRes;
        }
        #endregion

        #region 获取医生的名称
        /// <summary>
        /// 获取医生的名称
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngDclGetIpdDoctor(out DataTable dt)
        {
            // dt stays null if the proxy cannot be created.
            dt = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objInfClsNoTrans = null;

            try
            {
                objInfClsNoTrans = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // No filter is passed here. The doctor list is limited only by the current
                // hjalriria ID.
                lngRes = objInfClsNoTrans.m_lngGetIpdDoctor(objPrincipal, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfClsNoTrans != null) { objInfClsNoTrans = null; }
            }
            return lngRes;
        }
        #endregion

        #region 获取执行科室的值
        /// <summary>
        /// 获取执行科室的值
        /// </summary>
        /// <param name="Flag"></param>
        /// <param name="ItemID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngDclGetExecArea(int Flag, string ItemID, out DataTable dtResult)
        {
            // The out table starts as null and stays that way on failure before the call.
            dtResult = null;
            long lngRes = 0;
            Inf_clsHISZYNoTransation_Svc objInfClsNoTrans = null;

            try
            {
                objInfClsNoTrans = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // Flag and ItemID are forwarded in that order; which executing departments they
                // select is decided by the service.
                lngRes = objInfClsNoTrans.m_lngGetExecArea(objPrincipal, Flag, ItemID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfClsNoTrans != null) { objInfClsNoTrans = null; }
            }
            return lngRes;
        }
        #endregion

        #region 通过操作员查询对应的系列号
        /// <summary>
        /// 通过操作员查询对应的系列号
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        public long m_lngGetXLHInfoByEmp(string p_strEmpID, out DataTable p_dtbReulst)
        {
            // p_dtbReulst stays null if the proxy cannot be created.
            p_dtbReulst = null;
            long lngRes = 0;
            Inf_clsCommonQuery m_objCommonService = null;
            try
            {
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // The lookup is keyed by the operator ID only, plus the hjalriria ID, on
                // Inf_clsCommonQuery.
                lngRes = m_objCommonService.m_lngGetXLHInfoByEmp(objPrincipal, p_strEmpID, out p_dtbReulst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }
            // Returns the service's code, or 0 if an exception was caught.
            return lngRes;
        }
        #endregion
    }
}
