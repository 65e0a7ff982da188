/*
 * Client-side wrappers for the ZJSY person records, built like the YH set: a new proxy per call,
 * with the request forwarded to Inf_clsInsSYNEVANUpdate for upload and delete or to
 * Inf_clsInsSYNEVANQuery for reads. The global hjalriria ID is appended to every request, so that
 * global object must be initialised first. Upload and delete log the exception, show it in a
 * message box and report failure as -1. The reads and the registration check only log the message
 * and return their defaults: 0 with an empty table, or 0 with false. No fields are kept between
 * calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    /// <summary>
    /// Client wrappers for the ZJSY records plus a check for registration at this hjalriria. Every
    /// call creates a new proxy and sends the current hjalriria's ID.
    /// </summary>
    public class clsDcl_ZJSY : clsDomainController_Base
    {
        /// <summary>
       /// 浙江公卫金上传上传
       /// </summary>
       /// <returns></returns>
       public long m_lngAddZJSYPerson(clsInsZJSYPerson_VO person)
       {
           Inf_clsInsSYNEVANUpdate service = null;
           long lngRes = -1;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
               lngRes = service.m_lngAddZJSYPerson(person, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               // Success returns the service's value here. The return after the finally block is
               // reached only when the catch ran, and it yields -1.
               return lngRes;
           }
           catch (Exception ex)
           {
               // The exception is logged in full and shown to the user, so the failure is visible
               // even if the caller ignores the return value.
               new clsLogText().LogError(ex);
               MessageBoxEx.Show(ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               lngRes = -1;
           }
           finally
           {
               if (service != null) service = null;
           }
           return lngRes;
       }

       /// <summary>
       /// 浙江公卫金手机上传读取信息
       /// </summary>
       /// <returns></returns>
       public long m_lngGetZJSYPersonInfo(string strSFZH, out DataTable dtResult)
       {
           long lngRes = 0;
           // The out table is assigned before the try. When creating the proxy fails, the caller
           // receives this empty table and 0 rather than an unassigned value.
           dtResult = new DataTable();
           Inf_clsInsSYNEVANQuery service = null;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
               lngRes = service.m_lngGetZJSYPersonInfo(strSFZH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           }
           catch (Exception ex)
           {
               // Read failures are only logged with the message text and never shown to the user.
               // The caller sees just the 0 result and must inspect the table itself.
               clsLogText logService = new clsLogText();
               logService.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetZJSYPersonInfo)操作异常，" + ex.Message);
           }
           finally
           {
               if (service != null) service = null;
           }
           return lngRes;
       }
       
       /// <summary>
       /// 浙江公卫金手机端删除信息
       /// </summary>
       /// <returns></returns>
       public long m_lngDelZJSYPerson(string strSFZH)
       {
           Inf_clsInsSYNEVANUpdate service = null;
           long lngRes = -1;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
               // The record is chosen by the ID-card string plus the current hjalriria ID. The
               // string is forwarded without any check.
               lngRes = service.m_lngDelZJSYPerson(strSFZH,  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               return lngRes;
           }
           catch (Exception ex)
           {
               new clsLogText().LogError(ex);
               MessageBoxEx.Show(ex.Message, "系统提示", ex, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               lngRes = -1;
           }
           finally
           {
               if (service != null) service = null;
           }
           return lngRes;
       }



       /// <summary>
       /// 浙江公卫金手机端写卡信息列表
       /// </summary>
       /// <returns></returns>
       public long m_lngGetZJSYPersonList(string beginTime, string endTime, 
           int searchType, string searchContent,  out DataTable dtResult)
       {
           long lngRes = 0;
           // The list call uses the same empty-table default as the single-person reads. A list
           // that fails to load reaches the caller as 0 with an empty table and no message.
           dtResult = new DataTable();
           Inf_clsInsSYNEVANQuery service = null;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
               // For list calls the hjalriria ID comes before the out table. The dates are passed
               // through as strings without parsing.
               lngRes = service.m_lngGetZJSYPersonList(beginTime, endTime, searchType, searchContent, 
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
           }
           catch (Exception ex)
           {
               clsLogText logService = new clsLogText();
               logService.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetZJSYPersonList" + "操作异常，" + ex.Message);
           }
           finally
           {
               if (service != null) service = null;
           }
           return lngRes;
       }


       /// <summary>
       /// 浙江公卫金手机端检查是否本医院注册过健康
       /// </summary>
       /// <returns></returns>
       public long m_lngGetCheckIsbyzg(string m_strIDCard, out bool isbyzg)
       {
           long lngRes = 0;
           // The flag defaults to false. If the proxy or the call fails, the caller sees false,
           // and only a log entry records that the check did not run.
           isbyzg = false;
           Inf_clsInsSYNEVANQuery service = null;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
               // In this call the hjalriria ID comes before the out flag, unlike the Get*Info
               // reads, where the out table comes first.
               lngRes = service.m_lngGetCheckIsbyzg(m_strIDCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out isbyzg);
           }
           catch (Exception ex)
           {
               clsLogText logService = new clsLogText();
               logService.LogError("连接中间件Inf_clsRegister.m_lngGetCheckIsbyzg)操作异常，" + ex.Message);
           }
           finally
           {
               if (service != null) service = null;
           }
           return lngRes;
       }


       /// <summary>
       /// 浙江公卫金手机上传读取信息
       /// </summary>
       /// <returns></returns>
       public long m_lngGetZJSYBYPerson(string strSFZH, out DataTable dtResult)
       {
           long lngRes = 0;
           dtResult = new DataTable();
           Inf_clsInsSYNEVANQuery service = null;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
               // Unlike m_lngGetZJSYPersonInfo, which has the same summary text, this calls the
               // service's m_lngGetZJSYBYPerson. The argument order is the same, with the out
               // table before the hjalriria ID.
               lngRes = service.m_lngGetZJSYBYPerson(strSFZH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           }
           catch (Exception ex)
           {
               clsLogText logService = new clsLogText();
               logService.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetZJSYBYPerson)操作异常，" + ex.Message);
           }
           finally
           {
               if (service != null) service = null;
           }
           return lngRes;
       }
    }
}
