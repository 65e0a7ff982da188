/*
 * Reads and changes the links between cases and orders through the case-order relation service and
 * its modify counterpart. Each method creates a proxy and makes one call with the current
 * hjalriria's ID. On any exception, the method writes the service name and message to the text log
 * through clsLogText. Because failures surface only as a 0 return, callers cannot tell an error
 * from a service result of 0 by the return value alone.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using Emr.EditorValueObject;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// Wrappers over the case-order relation services for the current hjalriria. Every method here
    /// catches all exceptions, logs them and returns 0, so callers never receive a connection or
    /// service fault as an exception.
    /// </summary>
    public class clsCaseOrderRelDomain
    {
        /// <summary>
        /// The array starts as null because it is passed by ref; if proxy creation throws, the
        /// caller gets this null with a return of 0.
        /// </summary>
        public long m_lngGetCaseRelation(out clsCaseOrderRelVO[] p_ArrCaseOrderRel)
        {
            long returnValue = 0;
            p_ArrCaseOrderRel = null;
            Inf_clsCaseOrderRelSvc objWcf = null;
            try
            {
                 objWcf = clsServiceProxyFactory.Create<Inf_clsCaseOrderRelSvc>();
                returnValue = objWcf.m_lngGetCaseOrderRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_ArrCaseOrderRel);
            }
            catch (Exception exx)
            {
                clsLogText objLogErr = new clsLogText();
                // The log text names the read service, while the three write methods below name
                // the modify service, so the log shows which side failed.
                objLogErr.LogError("连接中间件clsCaseOrderRelSvc)操作异常，" + exx.Message);
            }
            finally
            {
                if (objWcf != null)
                {
                    objWcf = null;
                }
            }
            // Holds the service's code on success, or 0 if an exception was caught before the
            // assignment.
            return returnValue;
        }
        /// <summary>
        /// Sends the relation object to the modify service as given; no fields are checked here.
        /// </summary>
        public long m_lngAddCaseOrderRel(clsCaseOrderRelVO p_objCaseOrderRel)
        {
            long returnValue = 0;
            Inf_clsCaseOrderRelSvc_Modify objWcf = null;
            try
            {
                objWcf = clsServiceProxyFactory.Create<Inf_clsCaseOrderRelSvc_Modify>();
                returnValue = objWcf.m_lngAddCaseOrderRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseOrderRel);
            }
            catch (Exception exx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsCaseOrderRelSvc_Modify)操作异常，" + exx.Message);
            }
            finally
            {
                if (objWcf != null)
                {
                    objWcf = null;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Same shape as the add: one modify-service call with the relation object, with exceptions
        /// logged and turned into 0.
        /// </summary>
        public long m_lngUpdateCaseOrderRel(clsCaseOrderRelVO p_objCaseOrderRel)
        {
            long returnValue = 0;
            Inf_clsCaseOrderRelSvc_Modify objWcf = null;
            try
            {
                objWcf = clsServiceProxyFactory.Create<Inf_clsCaseOrderRelSvc_Modify>();
                returnValue = objWcf.m_lngUpdateCaseOrderRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseOrderRel);
            }
            catch (Exception exx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsCaseOrderRelSvc_Modify)操作异常，" + exx.Message);
            }
            finally
            {
                if (objWcf != null)
                {
                    objWcf = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Deletes through the service's m_lngDeleteCaseOrderRel, taking the whole relation object
        /// rather than an ID.
        /// </summary>
        public long m_lngDeleteCaseRelation(clsCaseOrderRelVO p_objCaseOrderRel)
        {
            long returnValue = 0;
            Inf_clsCaseOrderRelSvc_Modify objWcf = null;
            try
            {
                objWcf = clsServiceProxyFactory.Create<Inf_clsCaseOrderRelSvc_Modify>();
                returnValue = objWcf.m_lngDeleteCaseOrderRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseOrderRel);
            }
            catch (Exception exx)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsCaseOrderRelSvc_Modify)操作异常，" + exx.Message);
            }
            finally
            {
                if (objWcf != null)
                {
                    objWcf = null;
                }
            }
            return returnValue;
        }
    }
}
