/*
 * Wraps the auxiliary order category services for the GUI. Each public method gets a proxy from
 * clsServiceProxyFactory and forwards its arguments, together with objPrincipal and the global
 * hjalriria ID, to the service. It then returns the service's long result. Reads go through
 * Inf_clsSvc_AidOrdercate_Query and add, modify and delete go through
 * Inf_clsSvc_AidOrdercate_Update. No state is kept between calls. Every exception is caught and
 * logged by its message, and the method then returns 0.
 */
using System;
using System.Data;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Dict.Gui
{
    /// <summary>
    /// Controller for auxiliary order categories. Each call creates its own service proxy and
    /// scopes the request to the current hjalriria.
    /// </summary>
    public class clsDcl_AidOrdercate : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_AidOrdercate() 
            : base()
        {
        }

        /// <summary>
        /// Passes p_strText to the query service with objPrincipal, which is inherited from the
        /// base controller, and the global hjalriria ID. The service's table comes back in
        /// dtbResult.
        /// </summary>
        public long m_lngGetAidOrderCate(string p_strText, out System.Data.DataTable dtbResult)
        {
            // Assigned first so the out parameter has a value on every path, including the catch
            // path; if creating the proxy throws, the caller sees null.
            dtbResult = null;
            // A return of 0 can mean that the service returned 0 or that an exception was caught,
            // so callers cannot tell these apart from the value alone.
            long lngRes = 0;
            Inf_clsSvc_AidOrdercate_Query ds = null;
            try
            {
                ds = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_AidOrdercate_Query>();
                // The hjalriria ID is read inside the try, so a missing global hjalriria is logged
                // and gives 0 rather than being raised.
                lngRes = ds.m_lngGetAidOrderCate(objPrincipal, p_strText, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbResult);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, after the interface name; the stack trace and any
                // inner exception are not written.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_AidOrdercate_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (ds != null)
                {
                    // This only drops the local reference; the proxy is not stored in a field, so
                    // the next call creates a new one.
                    ds = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up one record by p_strID within the current hjalriria and returns it as a value
        /// object; p_objResult stays null if the proxy cannot be created.
        /// </summary>
        public long m_lngGetAidOrderCateByID(string p_strID, out jalmeDor.Base.ValueObject.clsBaseT_aid_bih_ordercate_VO p_objResult)
        {
            p_objResult = null;
            long lngRes = 0;
            Inf_clsSvc_AidOrdercate_Query ds = null;
            try
            {
                ds = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_AidOrdercate_Query>();
                lngRes = ds.m_lngGetAidOrderCateByID(objPrincipal, p_strID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResult);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_AidOrdercate_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (ds != null)
                {
                    ds = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Inserts p_objRecord and returns the new key through p_strRecordID, which starts as an
        /// empty string, so a call that throws before the service assigns it leaves "".
        /// </summary>
        public long m_lngAddNewAidOrderCate(out string p_strRecordID, jalmeDor.Base.ValueObject.clsBaseT_aid_bih_ordercate_VO p_objRecord)
        {
            long lngRes = 0;
            p_strRecordID = "";
            Inf_clsSvc_AidOrdercate_Update obj = null;
            try
            {
                obj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_AidOrdercate_Update>();
                lngRes = obj.m_lngAddNewAidOrderCate(objPrincipal, out p_strRecordID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_objRecord);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_AidOrdercate_Update)操作异常，" + ex.Message);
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
        /// Updates the record keyed by p_strID with the fields in p_objRecord; there is no out
        /// value, so the long result is the only sign of success or failure.
        /// </summary>
        public long m_lngModifyAidOrderCate(string p_strID, jalmeDor.Base.ValueObject.clsBaseT_aid_bih_ordercate_VO p_objRecord)
        {
            long lngRes = 0;
            Inf_clsSvc_AidOrdercate_Update obj = null;
            try
            {
                obj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_AidOrdercate_Update>();
                // Here the hjalriria ID goes after the record, while the add call takes it before;
                // the order follows the service signature.
                lngRes = obj.m_lngModifyAidOrderCate(objPrincipal, p_strID, p_objRecord, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_AidOrdercate_Update)操作异常，" + ex.Message);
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
        /// Deletes by p_strID for the current hjalriria. A thrown call is logged and yields 0.
        /// </summary>
        public long m_lngDeleteAidOrderCate(string p_strID)
        {
            long lngRes = 0;
            Inf_clsSvc_AidOrdercate_Update obj = null;
            try
            {
                obj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_AidOrdercate_Update>();
                lngRes = obj.m_lngDeleteAidOrderCate(objPrincipal,p_strID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsSvc_AidOrdercate_Update)操作异常，" + ex.Message);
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
