/*
 * Client-side wrappers for the YH person records: each method builds a fresh proxy from
 * clsServiceProxyFactory, forwards its arguments to the matching method of Inf_clsInsSYNEVANUpdate
 * (add, delete) or Inf_clsInsSYNEVANQuery (reads), and returns the service's long result. The
 * class keeps no fields. The global hjalriria object must be set before any call, because its ID
 * is read on every request. Failures are handled in two ways: the two update methods log the
 * exception, show it in a message box and return -1, while the three query methods only log it and
 * return 0 with an empty table.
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
   /// Every call creates a new service proxy and passes the current hjalriria's ID along with the
   /// request.
   /// </summary>
   public class clsDcl_YH: clsDomainController_Base
    {
       /// <summary>
       /// 阳光新农合写卡
       /// </summary>
       /// <returns></returns>
       public long m_lngAddYHPerson(clsInsZJSYPerson_VO person)
       {
           Inf_clsInsSYNEVANUpdate service = null;
           long lngRes = -1;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
               lngRes = service.m_lngAddYHPerson(person, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
               // On success the service's value is returned from inside the try. The return after
               // the finally block is reached only when the catch has run, and then it gives -1.
               return lngRes;
           }
           catch (Exception ex)
           {
               // The full exception is logged and also shown to the user, so a failure is visible
               // even if the caller ignores the -1.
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
       /// 阳光新农合读卡
       /// </summary>
       /// <returns></returns>
       public long m_lngGetYHPersonInfo(string strSFZH, out DataTable dtResult)
       {
           long lngRes = 0;
           // The table is assigned before the try so the out parameter is set on every path. If
           // the proxy cannot be created, the caller gets this empty table rather than an
           // unassigned value.
           dtResult = new DataTable();
           Inf_clsInsSYNEVANQuery service = null;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
               // Here the out table comes before the hjalriria ID. In m_lngGetYHPersonList it comes
               // after it. Keep each call's argument order when editing.
               lngRes = service.m_lngGetYHPersonInfo(strSFZH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           }
           catch (Exception ex)
           {
               // Read failures log only the message text and show nothing to the user. The method
               // then returns its initial 0.
               clsLogText logService = new clsLogText();
               logService.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetYHPersonInfo)操作异常，" + ex.Message);
           }
           finally
           {
               if (service != null) service = null;
           }
           return lngRes;
       }
       
       /// <summary>
       /// 阳光新农合删除读卡信息
       /// </summary>
       /// <returns></returns>
       public long m_lngDelYHPerson(string strSFZH)
       {
           Inf_clsInsSYNEVANUpdate service = null;
           long lngRes = -1;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANUpdate>();
               // The record is chosen only by the ID-card string together with the current
               // hjalriria ID. strSFZH is forwarded without any check, so an empty or null value
               // reaches the service unchanged.
               lngRes = service.m_lngDelYHPerson(strSFZH,  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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
       /// 阳光新农合读卡信息列表
       /// </summary>
       /// <returns></returns>
       public long m_lngGetYHPersonList(string beginTime, string endTime, 
           int searchType, string searchContent,  out DataTable dtResult)
       {
           long lngRes = 0;
           dtResult = new DataTable();
           Inf_clsInsSYNEVANQuery service = null;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
               // searchType and searchContent are forwarded without being interpreted here, and
               // the hjalriria ID goes before the out table.
               lngRes = service.m_lngGetYHPersonList(beginTime, endTime, searchType, searchContent, 
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
           }
           catch (Exception ex)
           {
               clsLogText logService = new clsLogText();
               logService.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetYHPersonList" + "操作异常，" + ex.Message);
           }
           finally
           {
               if (service != null) service = null;
           }
           return lngRes;
       }

       /// <summary>
       /// 阳光新农合读取人员信息
       /// </summary>
       /// <returns></returns>
      public long m_lngGetYHPerson(string strSFZH, out DataTable dtResult)
       {
           long lngRes = 0;
           dtResult = new DataTable();
           Inf_clsInsSYNEVANQuery service = null;
           try
           {
               service = clsServiceProxyFactory.Create<Inf_clsInsSYNEVANQuery>();
               // This uses the same argument order as m_lngGetYHPersonInfo, with the out table
               // before the hjalriria ID, but it calls the service's separate m_lngGetYHPerson
               // method.
               lngRes = service.m_lngGetYHPerson(strSFZH, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
           }
           catch (Exception ex)
           {
               clsLogText logService = new clsLogText();
               logService.LogError("连接中间件(Inf_clsInsSYNEVANQuery.m_lngGetYHPerson)操作异常，" + ex.Message);
           }
           finally
           {
               if (service != null) service = null;
           }
           return lngRes;
       }

    }
}
