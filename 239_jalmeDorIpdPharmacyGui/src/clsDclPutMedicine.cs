/*
 * Sends put-medicine requisition calls to Inf_clsPutMedRequisitionSvc: creating put-out details
 * for a list of register IDs, reading an area's IsAllPatSend flag, and setting or reading an
 * area's completion. Each call makes its own proxy and passes objPrincipal first and the hjalriria
 * ID last. Any exception is logged with the service method name, and the method then returns 0, or
 * false for the flag query.
 */
namespace jalmeDor.Ipd.Pharmacy.Gui {
    using System;
    using System.Data;
    using jalmeDor.Base.Gui;
    using System.Collections;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.Global.Info;
    using Ipd.Pharmacy.Svc;
    
    
    public class clsDclPutMedicine : clsDomainController_Base {
        /// <summary>
        /// arrRegisterId is an untyped ArrayList passed to the service unchanged, so its element
        /// type is not checked here. The result is the service's value, or 0 after a logged
        /// exception.
        /// </summary>
        public long CreatePutMedDetail(ArrayList arrRegisterId, string operatorId) {
            long _lngRes = 0;
            Inf_clsPutMedRequisitionSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsPutMedRequisitionSvc>();
                _lngRes = _objClient.CreatePutMedDetail(objPrincipal, arrRegisterId, operatorId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsPutMedRequisitionSvc.CreatePutMedDetail)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }

        /// <summary>
        /// Returns the flag the service writes to its out parameter instead of a status code. If
        /// proxy creation or the call throws, the result is false, the same value as a negative
        /// answer.
        /// </summary>
        public bool IsAllPatSend(string areaId) {
            bool _blnRes = false;
            long _lngRes = 0;

            Inf_clsPutMedRequisitionSvc _objClient = null;
            try {

                _objClient = clsServiceProxyFactory.Create<Inf_clsPutMedRequisitionSvc>();
                _lngRes = _objClient.IsAllPatSend(objPrincipal, areaId, out _blnRes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsPutMedRequisitionSvc.IsAllPatSend)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _blnRes;
        }

        /// <summary>
        /// Sends both the operator ID and the operator name along with the area ID. The result is
        /// the service's value, or 0 after a logged exception.
        /// </summary>
        public long SetAreaComplete(string areaId, string operatorId, string operatorName) {
            long _lngRes = 0;
            Inf_clsPutMedRequisitionSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsPutMedRequisitionSvc>();
                
                _lngRes = _objClient.SetAreaComplete(objPrincipal, areaId, operatorId, operatorName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsPutMedRequisitionSvc.SetAreaComplete)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }

        /// <summary>
        /// dtResult is null when the proxy cannot be created; otherwise it holds whatever table the
        /// service returns for the area.
        /// </summary>
        public long GetAreaComplete(string areaId, out DataTable dtResult) {
            long _lngRes = 0;
            dtResult = null;
            Inf_clsPutMedRequisitionSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsPutMedRequisitionSvc>();

                _lngRes = _objClient.GetAreaComplete(objPrincipal, areaId, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsPutMedRequisitionSvc.GetAreaComplete)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }
    }
}
