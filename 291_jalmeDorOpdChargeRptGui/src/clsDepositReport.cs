/*
 * Fetches the payment types of the current hospital area from the deposit report service through a
 * proxy, and returns the service's result code with the rows in a DataTable.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
   public class clsDepositReport:clsDomainController_Base
    {
       /// <summary>
       /// 查询付费方式
       /// </summary>
       /// <param name="p_dtPayType">付费方式</param>
       /// <returns></returns>
       public Int64 m_lngGetPayType(out DataTable p_dtPayType)
       {
           Int64 m_lngRes = 0;
           p_dtPayType = new DataTable();
           Inf_clsDepositReportSvc m_objMaster = null;
           try
           {
               m_objMaster = clsServiceProxyFactory.Create<Inf_clsDepositReportSvc>();
               // Payment types are limited to the hjalriria in the current global settings.
               m_lngRes = m_objMaster.m_lngGetPayType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtPayType);
           }
           catch (Exception objEx)
           {
               // Errors are logged, not rethrown, so the caller gets 0. If proxy creation fails,
               // the caller also gets the empty table created above.
               clsLogText objLogErr = new clsLogText();
               objLogErr.LogError("连接中间件clsDepositReportSvc操作异常，" + objEx.Message);
           }
           finally
           {
               if (m_objMaster != null)
               {
                   m_objMaster = null;
               }
           }
           return m_lngRes;
       }
    }
}
