/*
 * Client-side calls for preoperative anesthesia visit records. Add, update and delete go through
 * the Update service interface. Operation application lookup, the two visit-record reads and the
 * employee list go through the Query interface. The class has no fields and keeps no state between
 * calls, so methods can be used in any order and instances can be shared. Results come back
 * through the return code and out parameters, which the service fills.
 */
using System;
using System.Data;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    /// Each method creates a new service proxy per call and passes the current hjalriria ID. Any
    /// exception is logged and turned into a result of -1, so callers must check the return value
    /// because nothing is thrown.
    /// </summary>
    internal class clsDcl_AidAnaPreopsVisits_obdatix
    {
        public long m_lngAddAidAnaPreopsVisits(clsVO_AidAnaPreopsVisits_obdatix p_objVO)
        {
            // The service's return code replaces this only when the call completes. It is passed
            // back unchanged, so its success values are defined by the service, not here.
            long lngRes = -1;
            Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update obj = null;

            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update>();
                // The hjalriria ID is read inside the try, so an unloaded global hjalriria object is
                // caught and logged like a service failure.
                lngRes = obj.m_lngAddAidAnaPreopsVisits(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The log entry names the interface and the method that failed, then adds only the
                // exception message, not its stack trace.
                objLog.LogError("访问中间件(Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update)的方法失败(m_lngAddAidAnaPreopsVisits)。\r\n" + ex.Message);
                objLog = null;
            }
            finally
            {
                // Only the local reference is cleared here; the proxy gets no close or dispose
                // call. This has no effect on lngRes.
                if (obj != null)
                {
                    obj = null;
                }
            }

            return lngRes;
        }

        public long m_lngUpdateAidAnaPreopsVisits(clsVO_AidAnaPreopsVisits_obdatix p_objVO)
        {
            long lngRes = -1;
            Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update obj = null;

            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update>();
                lngRes = obj.m_lngUpdateAidAnaPreopsVisits(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件(Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update)的方法失败(m_lngUpdateAidAnaPreopsVisits)。\r\n" + ex.Message);
                objLog = null;
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }

            return lngRes;
        }

        public long m_lngDeleteAidAnaPreopsVisits(clsVO_AidAnaPreopsVisits_obdatix p_objVO)
        {
            long lngRes = -1;
            Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update obj = null;

            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update>();
                lngRes = obj.m_lngDeleteAidAnaPreopsVisits(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件(Inf_clsSvc_AidAnaPreopsVisits_obdatix_Update)的方法失败(m_lngDeleteAidAnaPreopsVisits)。\r\n" + ex.Message);
                objLog = null;
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// Reads operation application rows matching p_objQueryVO into a DataTable. This matches
        /// what clsDcl_PreoperativeVisit_obdatix.m_lngQueryApplicationInfo does through its own
        /// query interface.
        /// </summary>
        public long m_lngGetOpsAppInfo(clsQueryApplication_VO p_objQueryVO, out DataTable p_dtbResult)
        {
            // An out parameter must be assigned on every path. If proxy creation or the call
            // throws, the caller gets a null table together with -1, so check the result before
            // using the table.
            p_dtbResult = null;

            long lngRes = -1;
            Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query obj = null;

            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query>();
                lngRes = obj.m_lngGetOpsAppInfo(p_objQueryVO, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件(Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query)的方法失败(m_lngGetOpsAppInfo)。\r\n" + ex.Message);
                objLog = null;
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// This overload finds the visit record by patient ID and open date. The overload below
        /// looks it up by anesthesia ID instead, and both fill the same out value object.
        /// </summary>
        public long m_lngGetAidAnaPreopsVisits(string p_strPatientID, DateTime p_dtmOpenDate, out clsVO_AidAnaPreopsVisits_obdatix p_objVO)
        {
            // This is preset so that a failed call leaves the caller with null instead of an
            // unassigned value. A caller must not read fields of p_objVO when the result is -1.
            p_objVO = null;

            long lngRes = -1;
            Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query obj = null;

            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query>();
                lngRes = obj.m_lngGetAidAnaPreopsVisits(p_strPatientID, p_dtmOpenDate, out p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件(Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query)的方法失败(m_lngGetAidAnaPreopsVisits)。\r\n" + ex.Message);
                objLog = null;
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// The anesthesia ID is a long here. clsDcl_PreoperativeVisit_obdatix takes it as an int,
        /// so values beyond the int range only work through this overload.
        /// </summary>
        public long m_lngGetAidAnaPreopsVisits(long p_lngAnaID, out clsVO_AidAnaPreopsVisits_obdatix p_objVO)
        {
            p_objVO = null;

            long lngRes = -1;
            Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query obj = null;

            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query>();
                // The log text for this overload is the same as the patient-ID overload's. A
                // logged failure therefore does not show which of the two lookups was called.
                lngRes = obj.m_lngGetAidAnaPreopsVisits(p_lngAnaID, out p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件(Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query)的方法失败(m_lngGetAidAnaPreopsVisits)。\r\n" + ex.Message);
                objLog = null;
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// This shares its name with the method in clsDcl_PreoperativeVisit_obdatix but goes
        /// through a different query interface and never throws.
        /// </summary>
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtbResult)
        {
            // As in the other query methods, a caught exception leaves this table null. Callers
            // must check it before binding it to a list or grid.
            p_dtbResult = null;

            long lngRes = -1;
            Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query obj = null;

            try
            {
                obj = clsServiceProxyFactory.Create<Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query>();
                lngRes = obj.m_lngGetAllEmployeeInfo(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("访问中间件(Inf_clsSvc_AidAnaPreopsVisits_obdatix_Query)的方法失败(m_lngGetAllEmployeeInfo)。\r\n" + ex.Message);
                objLog = null;
            }
            finally
            {
                if (obj != null)
                {
                    obj = null;
                }
            }

            return lngRes;
        }
    }
}
