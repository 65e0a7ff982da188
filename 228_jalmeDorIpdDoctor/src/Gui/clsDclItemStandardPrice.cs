/*
 * Client-side calls for item standard prices. Each method creates a service proxy, passes the
 * current principal and the global ID from clsGlobalValueTool, and returns the service's code.
 * Exceptions are written to the error log instead of being thrown, so the result stays 0 and the
 * output tables stay null unless the call already set them.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public class clsDclItemStandardPrice : clsDomainController_Base
    {
        /// <summary>
        /// Returns the main and detail item tables from a single service call. A return of 0 can
        /// also mean a failure that was logged.
        /// </summary>
        public long GetAllItem(out DataTable dtMain, out DataTable dtDet)
        {
            dtDet = null;
            dtMain = null;

            long lngRes = 0;
            Inf_clsItemStandarPriceSvc WebSvc = null;
            try
            {
                WebSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsItemStandarPriceSvc>();
                lngRes = WebSvc.GetAllItem(objPrincipal, out dtMain, out dtDet, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception Error)
            {
                jalmeDor.Pub.Utility.clsLogText objLogError = new jalmeDor.Pub.Utility.clsLogText();
                objLogError.LogError("连接中间件Inf_clsItemStandarPriceSvc)操作异常，" + Error.Message);
            }
            finally
            {
                if (WebSvc != null)
                {
                    WebSvc = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// Same steps as GetAllItem, but for the part list, with one output table.
        /// </summary>
        public long GetAllPartlist(out DataTable dt)
        {
            dt = null;

            long lngRes = 0;
            Inf_clsItemStandarPriceSvc WebSvc = null;
            try
            {
                WebSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsItemStandarPriceSvc>();
                lngRes = WebSvc.GetAllPartlist(objPrincipal, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception Error)
            {
                jalmeDor.Pub.Utility.clsLogText objLogError = new jalmeDor.Pub.Utility.clsLogText();
                objLogError.LogError("连接中间件Inf_clsItemStandarPriceSvc)操作异常，" + Error.Message);
            }
            finally
            {
                if (WebSvc != null)
                {
                    WebSvc = null;
                }
            }
            return lngRes;

        }


    }
}
