/*
 * Wraps calls to the inpatient pharmacy middleware for these lookups: nurse units with their
 * patients, orders by register ID, put-out details for an order, unput medicine by nurse unit,
 * medicine stores, usage types, expense types with vendors and medicine types, and store IDs for a
 * department. The methods are independent and can be called in any order. The only state they
 * share is the base-class objPrincipal and the global hjalriria value, both read on every call.
 * Most calls go through Inf_clsTalleRioedStoreManageSupportedSvc, but m_lngAddGetSPECORDERCATE
 * uses Inf_clsBIHSPM_Svc and m_lngGetAidOrderCate uses Inf_clsCommonQuery.
 */
namespace jalmeDor.Ipd.Pharmacy.Gui {
    using System.Data;
    using System;
    using jalmeDor;
    using Med.ValueObject;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using Ipd.ValueObject;
    using jalmeDor.Pub.Utility;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Ipd.Pharmacy.Svc;
    
    /// <summary>
    /// Client-side wrappers over the pharmacy middleware. Every method creates a new service proxy
    /// for each call. It passes the base-class objPrincipal first and the current hjalriria ID last.
    /// No exception escapes: it is written to the text log and the method returns 0.
    /// </summary>
    public class clsDclDoctorAdvicePutMedicineReport : clsDomainController_Base {
        
        /// <summary>
        /// Both outputs come from one service round trip. If the proxy cannot be created, the
        /// caller gets a null unit table and an empty, not null, patient array.
        /// </summary>
        internal long m_lngGetNurseUnitAndPatientInfo(out DataTable p_dtUnit, out clsPatientNurseAndPutMedInfoVO[] p_objPatientArr) {

            p_objPatientArr = new clsPatientNurseAndPutMedInfoVO[0];

            p_dtUnit = null;
            long lngRes = 0;

            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                // The hjalriria ID is read from clsGlobalValueTool at call time and limits the
                // query to the current hjalriria. If m_OblGlobalHjalriria is null, the resulting
                // exception is caught like any connection failure and the method returns 0.
                lngRes = _objClient.m_lngGetNurseUnitAndPatientInfo(objPrincipal, out p_dtUnit, out p_objPatientArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                // The full exception text, stack trace included, goes to the text log together
                // with the service and method name. Nothing is shown to the user, and lngRes keeps
                // 0 because the assignment never completed.
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetNurseUnitAndPatientInfo)操作异常，" + ex.ToString());
            } finally {
                // Only the local reference is dropped here; this method does not close or dispose
                // the proxy.
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            // This is the service's own value, or 0 after a caught exception, so a 0 on its own
            // can mean either.
            return lngRes;
        }
        
        /// <summary>
        /// Fetches the orders for one register ID. arrOrder starts as an empty array, so it is
        /// empty rather than null when proxy creation throws. The register ID is forwarded without
        /// a null or empty check.
        /// </summary>
        internal long m_lngGetOrderByRegisterId(string p_strRegisterid, out clsBIHOrder[] arrOrder) {
            arrOrder = new clsBIHOrder[0];
            long lngRes = 0;

            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = _objClient.GetOrderByRegisterId(objPrincipal, p_strRegisterid, out arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.GetOrderByRegisterId)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Unlike most methods here, this one goes through Inf_clsBIHSPM_Svc from the Ipd.Base
        /// services. The single value object comes back in m_objSpecateVo and stays null when the
        /// proxy cannot be created.
        /// </summary>
        internal long m_lngAddGetSPECORDERCATE(out jalmeDor.Base.ValueObject.clsSPECORDERCATE m_objSpecateVo) {

            long _lngRes = 0;

            m_objSpecateVo = null;

            jalmeDor.Ipd.Base.Svc.Inf_clsBIHSPM_Svc _objclient = null;

            try {
                _objclient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Ipd.Base.Svc.Inf_clsBIHSPM_Svc>();

                _lngRes = _objclient.m_lngAddGetSPECORDERCATE(objPrincipal, out m_objSpecateVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsBIHSPM_Svc.m_lngAddGetSPECORDERCATE)操作异常，" + ex.ToString());
            } finally {
                if (_objclient != null) {
                    _objclient = null;
                }
            }

            return _lngRes;
        }
        
        /// <summary>
        /// Reads clsT_aid_bih_ordercate_VO rows through Inf_clsCommonQuery. The second argument is
        /// fixed in code, so callers have no parameter for it. If the proxy fails, the result is an
        /// empty array.
        /// </summary>
        public long m_lngGetAidOrderCate(out jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[] p_objResultArr) {

            p_objResultArr = new jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO[0];

            long lngRes = 0;

            Ipd.Base.Svc.Inf_clsCommonQuery _objClient = null;

            try {

                _objClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Base.Svc.Inf_clsCommonQuery>();
                lngRes = _objClient.m_lngGetAidOrderCate(objPrincipal, "", out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsCommonQuery.m_lngGetAidOrderCate)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {

                    _objClient = null;
                }
            }

            return lngRes;

        }
        
        /// <summary>
        /// Returns the put-out details for one order ID as a DataTable. The table is null when the
        /// proxy cannot be created, so test it before reading its rows.
        /// </summary>
        internal long m_lngGetPutMedInfo(string p_strOrderID, out DataTable p_dtbPutMedInfo) {
            long lngRes = 0;

            p_dtbPutMedInfo = null;

            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = _objClient.m_lngGetPutMedInfo(objPrincipal, p_strOrderID, out p_dtbPutMedInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetPutMedInfo)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return lngRes;
        }
        
        /// <summary>
        /// Forwards all six filters in the order the service takes them, with the DataTable out
        /// parameter placed before the hjalriria ID. The dates pass through as given: nothing
        /// checks that m_dtmBeginTime comes before m_dtmEndTime, and the time part is not trimmed.
        /// </summary>
        public long m_lngGetUnputmedDetailByNurserUnit(string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType, System.DateTime m_dtmBeginTime, System.DateTime m_dtmEndTime, string m_strMedStoreType, out System.Data.DataTable m_dtReuslt) {


            long lngRes = 0;

            m_dtReuslt = null;

            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = _objClient.m_lngGetUnputmedDetailByNurserUnit(objPrincipal, m_strNurserUnitid, m_strMedStoreid, m_strMedicineType, m_dtmBeginTime, m_dtmEndTime, m_strMedStoreType, out m_dtReuslt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetUnputmedDetailByNurserUnit)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return lngRes;


        }
        
        /// <summary>
        /// A narrower version of the query above. Only the nurse unit and the date range are sent,
        /// with no store, medicine type or store type, and a different service method is called.
        /// </summary>
        public long m_lngGetUnputmedDetailByNurserUnitByOrderExecu(string m_strNurserUnitid, System.DateTime m_dtmBeginTime, System.DateTime m_dtmEndTime, out System.Data.DataTable m_dtReuslt) {
            long lngRes = 0;

            m_dtReuslt = null;

            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = _objClient.m_lngGetUnputmedDetailByNurserUnitByOrderExecu(objPrincipal, m_strNurserUnitid, m_dtmBeginTime, m_dtmEndTime, out m_dtReuslt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetUnputmedDetailByNurserUnitByOrderExecu)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return lngRes;


        }

        /// <summary>
        /// Returns one clsMedStore_VO for a store ID; medStoreVo is null when the proxy cannot be
        /// created.
        /// </summary>
        public long GetMedStoreInfById(string medStoreId, out clsMedStore_VO medStoreVo) {
            long lngRes = 0;
            medStoreVo = null;
            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = _objClient.GetMedStoreInfById(objPrincipal, medStoreId, out medStoreVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.GetMedStoreInfById)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return lngRes;
        }
        
        /// <summary>
        /// Takes an employee ID and returns the nurse unit rows the service gives for it.
        /// </summary>
        public long m_lngGetNurserUnitInfomation(string m_strEmpid, out System.Data.DataTable m_dtReuslt) {
            long lngRes = 0;

            m_dtReuslt = null;

            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = _objClient.m_lngGetNurserUnitInfomation(objPrincipal, m_strEmpid, out m_dtReuslt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetNurserUnitInfomation)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return lngRes;

        }
        
        /// <summary>
        /// Sends no filter other than the hjalriria ID; dtResult is null when the proxy cannot be
        /// created.
        /// </summary>
        public long m_lngGetUsageTypeInfo(out DataTable dtResult) {
            
            dtResult = null;
            long lngRes = 0;

            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = _objClient.m_lngGetUsageTypeInfo(objPrincipal, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetUsageTypeInfo)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// Takes the same input and gives the same output shape as m_lngGetNurserUnitInfomation,
        /// but calls the service's ForOneEmp method. The service decides which rows each method
        /// returns.
        /// </summary>
        public long m_lngGetNurserUnitInfomationForOneEmp(string m_strEmpid, out System.Data.DataTable m_dtReuslt) {
            long lngRes = 0;

            m_dtReuslt = null;

            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = _objClient.m_lngGetNurserUnitInfomationForOneEmp(objPrincipal, m_strEmpid, out m_dtReuslt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetNurserUnitInfomationForOneEmp)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// Gets three tables in one round trip, in dtExp, dtVendor and dtMedType, and passes
        /// p_blnForDrugStore straight to the service. All three start as null, so after a failed
        /// proxy creation each one needs its own null check.
        /// </summary>
        internal long m_lngGetExptypeAndVendor(bool p_blnForDrugStore,out DataTable dtExp, out DataTable dtVendor, out DataTable dtMedType) {


            dtVendor = null;
            long lngRes = 0;
            
            dtMedType = null;
            
            dtExp = null;

            Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {
                _objClient = clsServiceProxyFactory.Create<Inf_clsTalleRioedStoreManageSupportedSvc>();
                lngRes = _objClient.m_lngGetExptypeAndVendor(objPrincipal, p_blnForDrugStore,out dtExp, out dtVendor, out dtMedType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception ex) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetExptypeAndVendor)操作异常，" + ex.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return lngRes;
        }

        #region 获取药房ID
        /// <summary>
        /// Returns a department's store IDs as a string array. The array is null, not empty, when
        /// the proxy cannot be created, unlike the array outputs of m_lngGetOrderByRegisterId and
        /// m_lngGetAidOrderCate.
        /// </summary>
        public long m_lngGetStoreId(string p_strDeptId, out string[] p_strStoreIdArr) {

            p_strStoreIdArr = null;

            long _lngRes = 0;
            Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc _objClient = null;

            try {

                _objClient = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Ipd.Pharmacy.Svc.Inf_clsTalleRioedStoreManageSupportedSvc>();
                _lngRes = _objClient.m_lngGetStoreId(objPrincipal, p_strDeptId, out p_strStoreIdArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            } catch (Exception _objEx) {
                clsLogText _objLogger = new clsLogText();
                _objLogger.LogError("连接中间件(clsTalleRioedStoreManageSupportedSvc.m_lngGetStoreId)操作异常，" + _objEx.ToString());
            } finally {
                if (_objClient != null) {
                    _objClient = null;
                }
            }
            return _lngRes;
        }
        #endregion
        
    }
}
