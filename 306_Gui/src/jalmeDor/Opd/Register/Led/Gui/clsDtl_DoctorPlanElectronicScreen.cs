/*
 * Client-side calls for the doctor plan electronic screen: each method creates a service proxy
 * through clsServiceProxyFactory and forwards the request with the hjalriria id from
 * clsGlobalValueTool. All methods except m_lngGetPlanByday_3yNew catch exceptions, log the message
 * through clsLogText and return 0 when the call throws. m_lngGetPlanByday_3yNew lets exceptions
 * reach its caller.
 */
using System;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Led.Gui
{
   public class clsDtl_DoctorPlanElectronicScreen
    {
       /// <summary>
       /// Fetches today's plan as value objects; p_blnIsShowReserve is passed through to the
       /// service unchanged.
       /// </summary>
       internal long m_lngGetTodayPlan(bool p_blnIsShowReserve, out clsDoctorPlanElectronicScreen_VO[] p_objResult)
       {
           // p_objResult is set first because an out parameter must be assigned before returning,
           // even when the call throws; lngRes starts at 0, which is what a failed call returns.
           p_objResult = null;
           long lngRes = 0;
           Inf_clsDoctorPlanElectronicScreen_Svc objService = null;
           try
           {
               // A new proxy is created on each call; nothing is kept between calls.
               objService = clsServiceProxyFactory.Create<Inf_clsDoctorPlanElectronicScreen_Svc>();
               // The hjalriria id is taken from the global settings, not from the caller.
               lngRes = objService.m_lngGetPlanByday(p_blnIsShowReserve, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_objResult);
           }
           catch (Exception ex)
           {
               // The exception is logged and not rethrown, so the caller sees only the result
               // code.
               clsLogText objLog = new clsLogText();
               objLog.LogError("连接中间件clsDoctorPlanElectronicScreen_Svc)操作异常，" + ex.Message);
           }
           finally
           {
               // Only the local reference is cleared; the proxy is not closed or disposed here.
               if (objService != null)
               {
                   objService = null;
               }
           }
           return lngRes;
       }

       /// <summary>
       /// No try/catch here: a proxy or service exception reaches the caller, and the out value is
       /// left to the service.
       /// </summary>
       internal long m_lngGetPlanByday_3yNew(bool p_blnIsShowReserve, out clsDoctorPlanElectronicScreen_VO[] p_objResult)
       {
           Inf_clsDoctorPlanElectronicScreen_Svc t_objService = clsServiceProxyFactory.Create<Inf_clsDoctorPlanElectronicScreen_Svc>();
           return t_objService.m_lngGetPlanByday_3yNew(p_blnIsShowReserve,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_objResult);
       }
       /// <summary>
       /// Returns the day's plan as a DataTable instead of value objects; failures are handled as
       /// in m_lngGetTodayPlan.
       /// </summary>
       public long m_lngGetPlanByday_GDHY(out System.Data.DataTable p_dtResult)
       {
           p_dtResult = null;
           long lngRes = 0;
           Inf_clsDoctorPlanElectronicScreen_Svc objService = null;
           try
           {
               objService = clsServiceProxyFactory.Create<Inf_clsDoctorPlanElectronicScreen_Svc>();
               lngRes = objService.m_lngGetPlanByday_GDHY(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
           }
           catch (Exception ex)
           {
               clsLogText objLog = new clsLogText();
               objLog.LogError("连接中间件clsDoctorPlanElectronicScreen_Svc操作异常，" + ex.Message);
           }
           finally
           {
               if (objService != null)
               {
                   objService = null;
               }
           }
           return lngRes;
       }
       /// <summary>
       /// Passes the start and end date strings through unchanged along with the hjalriria id; a
       /// failure is logged and returns 0.
       /// </summary>
       public long m_lngGetPlanByDate_GARROTRA(string p_strStartDat, string p_strEndDat,out System.Data.DataTable p_dtResult)
       {
           p_dtResult = null;
           long lngRes = 0;
           Inf_clsDoctorPlanElectronicScreen_Svc objService = null;
           try
           {
               objService = clsServiceProxyFactory.Create<Inf_clsDoctorPlanElectronicScreen_Svc>();
               lngRes = objService.m_lngGetPlanByDate_GARROTRA(p_strStartDat,p_strEndDat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
           }
           catch (Exception ex)
           {
               clsLogText objLog = new clsLogText();
               objLog.LogError("连接中间件clsDoctorPlanElectronicScreen_Svc.m_lngGetPlanByDate_SYY操作异常，" + ex.Message);
           }
           finally
           {
               if (objService != null)
               {
                   objService = null;
               }
           }
           return lngRes;
       }
       /// <summary>
       /// Same pattern as m_lngGetPlanByDate_GARROTRA, calling the image query for the same date
       /// range.
       /// </summary>
       public long m_lngGetEmpFacsImageByDate_GARROTRA(string p_strStartDat, string p_strEndDat, out System.Data.DataTable p_dtResult)
       {
           p_dtResult = null;
           long lngRes = 0;
           Inf_clsDoctorPlanElectronicScreen_Svc objService = null;
           try
           {
               objService = clsServiceProxyFactory.Create<Inf_clsDoctorPlanElectronicScreen_Svc>();
               lngRes = objService.m_lngGetEmpFacsImageByDate_GARROTRA(p_strStartDat,p_strEndDat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
           }
           catch (Exception ex)
           {
               clsLogText objLog = new clsLogText();
               objLog.LogError("连接中间件clsDoctorPlanElectronicScreen_Svc.m_lngGetEmpFacsImageByDate_SYY操作异常，" + ex.Message);
           }
           finally
           {
               if (objService != null)
               {
                   objService = null;
               }
           }
           return lngRes;
       }
    }
}
