/*
 * Fetches the order list table through a service proxy, passing the current hjalriria's enum value
 * and its ID. An exception is logged with clsLogText rather than thrown, and in that case the
 * method returns 0.
 */
using System;
using System.Data;

using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Base.Login;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Ipd.Doctor.Gui
{
    internal class clsDcl_ListSetting : jalmeDor.Base.Gui.clsDomainController_Base
    {

        /// <summary>
        /// 查询数据库
        /// </summary>
        /// <param name="dtListName"></param>
        /// <returns>正值，表示成功，负值表示失败</returns>
        public long m_lngGetOrderListTable(out System.Data.DataTable dtListName)
        {
            dtListName = null;
            // Stays 0 if creating the proxy or making the call throws, so neither a positive nor a
            // negative code reaches the caller.
            long lngRes = 0;
            Inf_clsBIHOrderServiceNoTransation_Svc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsBIHOrderServiceNoTransation_Svc>();
                lngRes = objSvc.m_lngGetOrderListTable(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out dtListName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Doctor.Svc.Inf_clsBIHOrderServiceNoTransation_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                // This only clears the local reference; the proxy is not closed or disposed here.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
    }
}
