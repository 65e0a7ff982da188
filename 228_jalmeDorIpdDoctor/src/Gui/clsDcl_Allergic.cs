/*
 * Wraps the order service calls a doctor client needs for patient allergies: reading a patient's
 * allergy records, finding medicines by a search condition or by order ID, and saving or deleting
 * an allergy record. The three reads go through the no-transaction service interface, while save
 * and delete go through the transactional one. No method depends on another, and none keeps state
 * between calls. Each call stands alone, and its only shared inputs are the inherited principal
 * and the global ID read at call time.
 */
using System;
using System.Data.SqlClient;

using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui {
    /// <summary>
    /// Each method creates a new service proxy, passes the caller principal and the global hjalriria
    /// ID, logs any exception instead of rethrowing it, and returns the service's result code.
    /// </summary>
    class clsDcl_Allergic : clsDomainController_Base {

        #region 取得患者过敏信息

        /// <summary>
        /// The result code is the service's own reply. If creating the proxy or making the call
        /// throws, lngRes keeps its starting 0 and the exception is only logged, so a return of 0
        /// alone does not show whether the call succeeded.
        /// </summary>
        internal long m_lngGetAllergicInfo(string p_strPatientID, out clsAllergic_VO[] p_objAllergicVOArr) {
            long lngRes = 0;
            // The out array must be assigned on every path, and starting it at null means a
            // failure in Create leaves the caller holding null.
            p_objAllergicVOArr = null;

            Svc.Inf_clsBIHOrderServiceNoTransation_Svc objBIHOrderSvc = null;
            try {
                // A new proxy is built on every call, so this controller holds no open service
                // connection between calls.
                objBIHOrderSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBIHOrderServiceNoTransation_Svc>();
                lngRes = objBIHOrderSvc.m_lngGetAllergicInfo(objPrincipal,
                    p_strPatientID, out p_objAllergicVOArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exqd){
                // The logger is built only on the failure path, and the entry records just the
                // exception's Message, not its type or stack trace.
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件iCare.Ipd.Doctor.Svc.Inf_clsBIHOrderServiceNoTransation_Svc)操作异常，" + exqd.Message);
            }
            finally{
               // The finally block only drops this local reference to the proxy.
               if(objBIHOrderSvc != null){
                   objBIHOrderSvc = null;
               }
            }
            return lngRes;
        }

        #endregion

        #region 根据查询条件取得药品的信息

        /// <summary>
        /// The search condition is forwarded to the service unchanged; this method neither parses
        /// nor checks it, and an empty or null condition goes through as given.
        /// </summary>
        internal long m_lngGetMedicineInfo(string p_strFindCondition, out clsAllergicMedicineVO[] p_objMedicineVOArr) {
            long lngRes = 0;
            p_objMedicineVOArr = null;

            Svc.Inf_clsBIHOrderServiceNoTransation_Svc objBIHOrderSvc = null;
            try {
                objBIHOrderSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBIHOrderServiceNoTransation_Svc>();
                lngRes = objBIHOrderSvc.m_lngGetMedicineInfo(objPrincipal,p_strFindCondition, out p_objMedicineVOArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
           catch (Exception exqd){
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件iCare.Ipd.Doctor.Svc.Inf_clsBIHOrderServiceNoTransation_Svc)操作异常，" + exqd.Message);
            }
            finally{
                if (objBIHOrderSvc != null) {
                    objBIHOrderSvc = null;
                }
            } 
            return lngRes;
        }

        #endregion

        #region 根据医嘱ID查询药品信息

        /// <summary>
        /// Returns a single medicine record rather than an array, with the same rule of null on a
        /// failed call.
        /// </summary>
        internal long m_lngGetMedicineInfoByOrderID(string p_strOrderID, out clsAllergicMedicineVO p_objMedicineVO) {
            long lngRes = 0;
            p_objMedicineVO = null;

            Svc.Inf_clsBIHOrderServiceNoTransation_Svc objBIHOrderSvc = null;
            try {
                objBIHOrderSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBIHOrderServiceNoTransation_Svc>();
                lngRes = objBIHOrderSvc.m_lngGetMedicineInfoByOrderID(objPrincipal,p_strOrderID, out p_objMedicineVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
           catch (Exception exqd){
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件iCare.Ipd.Doctor.Svc.Inf_clsBIHOrderServiceNoTransation_Svc)操作异常，" + exqd.Message);
            }
            finally{
                if (objBIHOrderSvc != null) {
                    objBIHOrderSvc = null;
                }
            } 
            return lngRes;
        }

        #endregion

        #region 保存患者过敏信息

        /// <summary>
        /// Writes use the transactional service interface, unlike the three read methods above.
        /// </summary>
        internal long m_lngSaveAllergicInfo(clsAllergic_VO p_objAllergicVO) {
            long lngRes = 0;

            Svc.Inf_clsBIHOrderService objBIHOrderSvc = null;
            try {
                objBIHOrderSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBIHOrderService>();
                lngRes = objBIHOrderSvc.m_lngSaveAllergicInfo(objPrincipal,
                    p_objAllergicVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
           catch (Exception exqd){
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                // The log text names the transactional interface, so the log shows which of the
                // two service paths failed.
                objLogger.LogError("连接中间件iCare.Ipd.Doctor.Svc.Inf_clsBIHOrderService)操作异常，" + exqd.Message);
            }
            finally{
                if (objBIHOrderSvc != null) {
                    objBIHOrderSvc = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 删除患者过敏信息

        /// <summary>
        /// The record to remove is chosen by patient ID together with its creation time, and both
        /// are passed to the service exactly as given.
        /// </summary>
        internal long m_lngDelAllergicInfo(string p_strPatientID, DateTime p_dtmCreateDate) {
            long lngRes = 0;

            Svc.Inf_clsBIHOrderService objBIHOrderSvc = null;
            try {
                objBIHOrderSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Svc.Inf_clsBIHOrderService>();
                lngRes = objBIHOrderSvc.m_lngDelAllergicInfo(objPrincipal,
                    p_strPatientID, p_dtmCreateDate, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exqd) {
                Pub.Utility.clsLogText objLogger = new Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件iCare.Ipd.Doctor.Svc.Inf_clsBIHOrderService)操作异常，" + exqd.Message);
            }
            finally {
                if (objBIHOrderSvc != null) {
                    objBIHOrderSvc = null;
                }
            }
            // As in the other methods, 0 is returned whenever the service call threw.
            return lngRes;
        }

        #endregion
    }


}
