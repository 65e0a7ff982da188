/*
 * Client wrappers for area messages. Reads go through Inf_clsPutMedicineReport_SVC: the
 * store-to-area table for a list of store IDs, and the messages for one ID and send date, returned
 * either as a typed list or as a DataTable. Writes go through Inf_clsCenterReturnMedicineSvc:
 * sending a clsAreaMessage_VO, setting a message's read state and cancelling a message. Each
 * method makes its own proxy and passes objPrincipal first and the hjalriria ID last. On an
 * exception it logs the service and method name and returns 0, and if the proxy could not be
 * created the out values keep their starting defaults.
 */
namespace jalmeDor.Ipd.Pharmacy.Gui {
    using System;
    using System.Collections.Generic;
    using jalmeDor.Base.Gui;
    using jalmeDor.Med.ValueObject;
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;
    using Ipd.Pharmacy.Svc;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Ipd.Pharmacy.Svc;


    /// <summary>
    /// 病区消息
    /// </summary>
    public class clsDcl_AreaMessage : clsDomainController_Base {
        
        /// <summary>
        /// Adds nothing to base-class construction; no state is set up here.
        /// </summary>
        public clsDcl_AreaMessage() {
        }

        /// <summary>
        /// 根据药房接收人员与病区的关系 获取该人员所属病区ID
        /// </summary>
        /// <param name="p_glstMedStoreID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetMedStorageInfoByArea(List<string> p_glstMedStoreID, out DataTable dt) {
            // The whole list goes to the service in one call; dt is null when the proxy cannot be
            // created.
            long _lngRes = 0;

            dt = null;
            Inf_clsPutMedicineReport_SVC _objClient = null;

            try {
                _objClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();

                _lngRes = _objClient.m_lngGetMedStorageInfoByArea(
                objPrincipal, p_glstMedStoreID, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsPutMedicineReport_SVC.m_lngGetMedStorageInfoByArea)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }
        
        /// <summary>
        /// 根据pharmacyid 查询
        /// </summary>
        /// <param name="p_strAreaID"></param>
        /// <param name="dtmSendDate"></param>
        /// <param name="p_glstAreaMessage"></param>
        /// <returns></returns>
        public long m_lngGetAreaMessageByArea(
            string p_strAreaID, DateTime dtmSendDate, out List<clsAreaMessage_VO> p_glstAreaMessage) {

            // This overload and the DataTable one below share a name, and the compiler picks
            // between them by the type of the out argument. This one returns clsAreaMessage_VO
            // items and leaves the list null, not empty, when the proxy cannot be created.
            long _lngRes = 0;

            p_glstAreaMessage = null;
            Inf_clsPutMedicineReport_SVC _objClient = null;

            try {
                _objClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();

                _lngRes = _objClient.m_lngGetAreaMessageByArea(
                objPrincipal, p_strAreaID, dtmSendDate, out p_glstAreaMessage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsPutMedicineReport_SVC.m_lngGetAreaMessageByArea)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }
        /// <summary>
        /// Calls the same service method name as the overload above. Its string is named as a store
        /// ID here and as an area ID there, but both are sent in the same position, right after
        /// objPrincipal.
        /// </summary>
        public long m_lngGetAreaMessageByArea(string p_strMedStoreID, DateTime dtmSendDate, out DataTable dt) {
            long _lngRes = 0;

            dt = null;
            Inf_clsPutMedicineReport_SVC _objClient = null;

            try {
                _objClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPutMedicineReport_SVC>();

                _lngRes = _objClient.m_lngGetAreaMessageByArea(
                objPrincipal, p_strMedStoreID, dtmSendDate, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsPutMedicineReport_SVC.m_lngGetAreaMessageByArea)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }
        /// <summary>
        /// 发送病区消息 
        /// </summary>
        /// <param name="p_objValue"></param>
        /// <returns></returns>
        public long lngSendAreaMessage(clsAreaMessage_VO p_objValue) {
            
            // Sends the whole value object in one call; nothing in it is checked or filled in
            // here. The result is the service's value, or 0 after a logged exception.
            long _lngRes = 0;

            Inf_clsCenterReturnMedicineSvc _objClient = null;

            try {
                _objClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCenterReturnMedicineSvc>();

                _lngRes = _objClient.lngSendAreaMessage(
                objPrincipal, p_objValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsCenterReturnMedicineSvc.lngSendAreaMessage)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }

        /// <summary>
        /// 修改病区消息状态已读
        /// </summary>
        /// <param name="p_strSEQID"></param>
        /// <param name="blnSeccess"></param>
        /// <returns></returns>
        public long lngUpdateAreaMessageToReaded(string p_strSEQID, out bool blnSeccess, int intFlag) {

            // blnSeccess starts false, so if the proxy cannot be created the caller sees false
            // together with a 0 result. intFlag is passed straight through after the out flag, and
            // its values are read only by the service.
            long _lngRes = 0;

            blnSeccess = false;

            Inf_clsCenterReturnMedicineSvc _objClient = null;

            try {
                _objClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCenterReturnMedicineSvc>();
                _lngRes = _objClient.lngUpdateAreaMessageToReaded(
                objPrincipal, p_strSEQID, out blnSeccess, intFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsCenterReturnMedicineSvc.lngUpdateAreaMessageToReaded)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }
        /// <summary>
        /// 取消病区消息
        /// </summary>
        /// <param name="p_strSEQID"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strEmpName"></param>
        /// <param name="blnSeccess"></param>
        /// <returns></returns>
        public long m_lngCancelAreaMessage(string p_strSEQID, string p_strEmpID, string p_strEmpName, out bool blnSeccess) {

            // Sends the message SEQ ID with the employee ID and name. blnSeccess stays false
            // unless the service sets it, so an exception before the call gives false with a
            // result of 0.
            long _lngRes = 0;

            blnSeccess = false;

            Inf_clsCenterReturnMedicineSvc _objClient = null;

            try {
                _objClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCenterReturnMedicineSvc>();

                _lngRes = _objClient.m_lngCancelAreaMessage(
                objPrincipal, p_strSEQID, p_strEmpID, p_strEmpName, out blnSeccess, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsCenterReturnMedicineSvc.m_lngCancelAreaMessage)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }
    }
}
