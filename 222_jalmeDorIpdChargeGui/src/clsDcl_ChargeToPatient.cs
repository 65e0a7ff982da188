/*
 * Forwards ward-charging lookups and two write operations from the screen layer to remote
 * services. The lookups cover bed numbers, patient orders, charge categories, charge items for an
 * order, dictionary data and charge records; the writes generate charges from orders and change an
 * in-patient's pay type. The methods keep no state between calls and need no call order. They
 * share only the inherited objPrincipal and the global hjalriria object from clsGlobalValueTool,
 * which is read inside each try block. If that global object is not set, the resulting exception
 * is caught and logged like any other failure.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Ipd.Charge.Svc;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using Inf_clsCommonQuery = jalmeDor.Ipd.Charge.Svc.Inf_clsCommonQuery;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 科室病区病人费用信息处理
    /// </summary>
    class clsDcl_ChargeToPatient : clsDomainController_Base
    {
        /// <summary>
        /// Every method here follows one pattern. It creates a fresh service proxy, passes
        /// objPrincipal from the base controller and the current hjalriria ID, and returns the
        /// service's result code unchanged. If the call throws, the exception is logged and
        /// swallowed, and the method returns 0.
        /// </summary>
        public clsDcl_ChargeToPatient()
            : base()
        {

        }


        #region 通过查询编号查询病人的病床号，支持病区（DH_CODE）和病人（zy_no）的查询

        /// <summary>
        /// 通过查询编号查询病人的病床号
        /// </summary>
        /// <param name="p_strAreadID">查询的编号</param>
        /// <param name="p_dtResult">查询的结果</param>
        /// <returns>错误代码</returns>
        public long m_lngGetBedNoByAreadID(string p_strAreadID, out DataTable p_dtResult)
        {
            // Must be assigned before the try block, because the compiler requires out parameters
            // to be set on every path, including the catch. A caller therefore gets null when the
            // proxy cannot be created.
            p_dtResult = null;

            // Starts at 0 and is overwritten only when the service call returns normally, so a
            // thrown exception leaves 0 as the result. A caller cannot tell that case from a
            // service that itself returned 0.
            long m_lngRes = 0;
            // Declared outside the try block so the finally block can reach it.
            Inf_clsCommonQuery m_objCommonService = null;

            try
            {
                // A new proxy is built on every call. None is stored on the controller between
                // calls, so each method stands alone.
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // The hjalriria ID from the global settings scopes every query here to the current
                // hjalriria.
                m_lngRes = m_objCommonService.m_lngGetBedNoByAreadID(objPrincipal, p_strAreadID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // Only ex.Message is written. The exception type and stack trace are not logged,
                // and nothing is rethrown to the caller.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }

            // The value returned is the service's own code, or 0 when the try block did not
            // complete.
            return m_lngRes;
        }
        #endregion

        /// <summary>
        /// 病人查询病床号
        /// </summary>
        /// <param name="p_strInPatientID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetBedNoByInPatientID(string p_strInPatientID, out DataTable p_dtResult)
        {
            // Assigned up front for the same reason as in the area lookup: the out table must have
            // a value if the catch path runs.
            p_dtResult = null;

            long m_lngRes = 0;
            Inf_clsCommonQuery m_objCommonService = null;

            try
            {
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // Same query shape as the area lookup, but keyed by in-patient ID. Whatever rows
                // the service returns are passed back without any column or row-count check.
                m_lngRes = m_objCommonService.m_lngGetBedNoByInPatientID(objPrincipal, p_strInPatientID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }

            return m_lngRes;
        }


        /// <summary>
        /// 通过ID查询病人医嘱
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngFindOrderByID(string ID, out DataTable dt)
        {
            // The out table must be set before the try block, so a failed call leaves dt null.
            dt = null;
            long m_lngRes = 0;
            Inf_clsCommonQuery m_objCommonService = null;

            try
            {
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // ID is sent as given. Null or empty strings are not checked here and reach the
                // service unchanged.
                m_lngRes = m_objCommonService.m_lngFindOrderByID(objPrincipal, ID, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }
            return m_lngRes;
        }

        #region 查询收费类别

        /// <summary>
        /// 查询收费类别
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetChargeItemCat(int flag, out DataTable dt)
        {
            // Same default as the other reads: the caller sees null if the proxy is never built.
            dt = null;
            long m_lngRes = 0;
            Inf_clsHISZYNoTransation_Svc m_objCommonService = null;

            try
            {
                // Charge categories come from Inf_clsHISZYNoTransation_Svc, not from the
                // Inf_clsCommonQuery service used by most reads in this class.
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsHISZYNoTransation_Svc>();
                // flag is forwarded as an int with no range check; its meaning is set by the
                // service.
                m_lngRes = m_objCommonService.m_lngGetChargeItemCat(objPrincipal, flag, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHISZYNoTransation_Svc )操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }
            return m_lngRes;
        }

        #endregion

        #region 医嘱生成病人费用
        /// <summary>
        /// 根据医嘱生成病人费用
        /// </summary>
        /// <param name="OrderDicArr"></param>
        /// <param name="PatientChargeArr"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public long m_lngGenMulPatientChargeByDir(List<ValueObject.clsBihOrderDic_VO> OrderDicArr, List<ValueObject.clsBihPatientCharge_VO> PatientChargeArr, int Type)
        {
            // No out values here, so the result code is the caller's only way to learn whether
            // charges were generated.
            long m_lngRes = 0;
            Inf_clsCharge m_objCharge = null;

            try
            {
                m_objCharge = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // Both lists and Type are sent as given, including null or empty lists. The lists
                // are not validated or matched entry by entry here.
                m_lngRes = m_objCharge.m_lngGenMulPatientChargeByDir(objPrincipal, OrderDicArr, PatientChargeArr, Type,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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
        /// 获取收费项目
        /// </summary>
        /// <param name="OrderID">医嘱ID</param>
        /// <param name="PayTypeID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetChargeItemByOrderID(string OrderID,string PayTypeID, out DataTable dt)
        {
            // dt is cleared first so the catch path leaves it null.
            dt = null;
            long lngRes = 0;
            Inf_clsCommonQuery Mm_objCommonService = null;
            try
            {
                Mm_objCommonService = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // Both OrderID and PayTypeID reach the service, so the same order can yield
                // different item rows for different pay types.
                lngRes = Mm_objCommonService.m_lngGetChargeItemByOrderID(objPrincipal, OrderID,PayTypeID,out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (Mm_objCommonService != null) { Mm_objCommonService = null; }
            }
            return lngRes;

        }
        #endregion

        #region 把在院中状态的病人从维护支付类别中找出来
        /// <summary>
        /// 把在院中状态的病人从维护支付类别中找出来
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strPayTypeId"></param>
        /// <param name="p_strOpEmpId"></param>
        /// <param name="p_strLogDetail"></param>
        /// <returns></returns>
        public long m_lngDclChangeInPatientPayType(string p_strRegisterId, string p_strPatientId, string p_strPayTypeId, string p_strOpEmpId, string p_strLogDetail)
        {
            // No out parameter exists, so the returned code is the only feedback on whether the
            // pay type changed.
            long lngRes = 0;
            Inf_clsCharge objInfClsCharge = null;

            try
            {
                objInfClsCharge = clsServiceProxyFactory.Create<Inf_clsCharge>();
                // The operator ID and the log detail text go to the service together with the new
                // pay type. This method does not record a log of its own.
                lngRes = objInfClsCharge.m_lngChangeInPatientPayType(objPrincipal, p_strRegisterId, p_strPatientId, p_strPayTypeId, p_strOpEmpId, p_strLogDetail,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfClsCharge != null) { objInfClsCharge = null; }
            }
            return lngRes;
        }
        #endregion

        #region 根据字典类型获取字典数据
        /// <summary>
        /// 根据字典类型获取字典数据
        /// </summary>
        /// <param name="p_intDicType"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetDictionaryTypeID(int p_intDicType, out DataTable dt)
        {
            long lngRes = 0;
            // Set before the try block so a failure leaves the dictionary table null.
            dt = null;
            Inf_clsCommonQuery objInfClsCommonQuery = null;

            try
            {
                objInfClsCommonQuery = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // p_intDicType is forwarded unchanged; the dictionary rows it selects are decided
                // by the service.
                lngRes = objInfClsCommonQuery.m_lngGetDictionaryTypeID(objPrincipal, p_intDicType, out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfClsCommonQuery != null) { objInfClsCommonQuery = null; }
            }
            return lngRes;
        }
        #endregion

        #region 通过编号查询收费单
        /// <summary>
        /// 通过编号查询收费单
        /// </summary>
        /// <param name="p_strPChargeID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetPChargeInfo(string p_strPChargeID, out DataTable dt)
        {
            long m_lngRes = 0;
            // dt stays null if the proxy is never created.
            dt = null;
            Inf_clsCommonQuery m_objCommonService = null;

            try
            {
                m_objCommonService = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                // The charge record ID is sent as given; an unknown ID is handled by the service,
                // not here.
                m_lngRes = m_objCommonService.m_lngGetPChargeInfo(objPrincipal, p_strPChargeID, out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件iCare.Ipd.Charge.Svc.Inf_clsCommonQuery)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objCommonService != null) { m_objCommonService = null; }
            }
            return m_lngRes;
        }
        #endregion
    }
}
