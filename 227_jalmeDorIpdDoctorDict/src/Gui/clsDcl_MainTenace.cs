/*
 * Forwards dictionary-maintenance requests from the GUI to middleware services and hands back
 * their results. Each method creates a fresh proxy through clsServiceProxyFactory.Create for one
 * of three service interfaces. It makes a single call, passing in most cases the inherited
 * objPrincipal, and always the global m_strHJALRIRIAID_CHR value. It returns the service's long
 * code and puts any data in an out parameter. Most methods catch every exception, log it through
 * clsLogText and return 0, so after a failure the caller sees 0 and whatever the out parameter was
 * preset to. No state is kept between calls, so the methods can be called in any order.
 */
#region 引用命名空间
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Doctor.Dict.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
#endregion

namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    /// <summary>
    /// The domain controller component for clsDcl_MainTenace.
    /// </summary>
    public class clsDcl_MainTenace : clsDomainController_Base
    {

        #region 构造函数
        /// <summary>
        /// The constructor.
        /// </summary>
        public clsDcl_MainTenace() { }
        #endregion

        /// <summary>
        /// Fetches a table from the maintenance service's GetBEDCHARGECATE call. dtResult starts as
        /// null, so if proxy creation throws, the caller gets a null table and a return of 0.
        /// </summary>
        public long GetBEDCHARGECATE(out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsMainTenaceSvc objMySvc = null;

            try
            {
                objMySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
                // The global m_strHJALRIRIAID_CHR is read at call time, so it must be set before
                // any method here runs. If m_OblGlobalHjalriria is null, the resulting exception
                // is caught and logged like a connection failure.
                lngRes = objMySvc.GetBEDCHARGECATE(objPrincipal, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Only objEx.Message is written. Execution then falls through to return lngRes,
                // which is still 0 because the throwing call never assigned it.
                objLogger.LogError("连接中间件Inf_clsMainTenaceSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // Clearing the variable only drops this method's reference to the proxy; nothing
                // is closed or disposed here.
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern as GetBEDCHARGECATE, forwarding to the service's GetFREQID_CHR; on failure
        /// the caller gets a null table and 0.
        /// </summary>
        public long GetFREQID_CHR(out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsMainTenaceSvc objMySvc = null;

            try
            {
                objMySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
                lngRes = objMySvc.GetFREQID_CHR(objPrincipal, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsMainTenaceSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern as GetBEDCHARGECATE, forwarding to the service's longGetOrderCateID; on
        /// failure the caller gets a null table and 0.
        /// </summary>
        public long longGetOrderCateID(out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsMainTenaceSvc objMySvc = null;

            try
            {
                objMySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
                lngRes = objMySvc.longGetOrderCateID(objPrincipal, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsMainTenaceSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern as GetBEDCHARGECATE, forwarding to the service's GetEATDICCATE; on failure
        /// the caller gets a null table and 0.
        /// </summary>
        public long GetEATDICCATE(out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsMainTenaceSvc objMySvc = null;

            try
            {
                objMySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
                lngRes = objMySvc.GetEATDICCATE(objPrincipal, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsMainTenaceSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern as GetBEDCHARGECATE, forwarding to the service's GetUsageType; on failure
        /// the caller gets a null table and 0.
        /// </summary>
        public long GetUsageType(out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            jalmeDor.Ipd.Doctor.Dict.Svc.Inf_clsMainTenaceSvc objMySvc = null;

            try
            {
                objMySvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
                lngRes = objMySvc.GetUsageType(objPrincipal, out dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsMainTenaceSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }
        
        /// <summary>
        /// Returns an integer from the service's m_lngGetISHOSNUMATUO through intResult. intResult
        /// is preset to 0, so after a logged failure the caller reads 0 for both the value and the
        /// return code, the same as a service that reported 0.
        /// </summary>
        public long m_lngGetISHOSNUMATUO(out int intResult)
        {
            intResult = 0;
            long lngRes = 0;
            Inf_clsMainTenaceSvc objMySvc = null;

            try
            {
                objMySvc = clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
                lngRes = objMySvc.m_lngGetISHOSNUMATUO(objPrincipal, out intResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsMainTenaceSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// Same shape as m_lngGetISHOSNUMATUO but calls m_lngCheckExist. No key is passed, so what
        /// is checked depends only on objPrincipal and the global value.
        /// </summary>
        public long m_lngCheckExist(out int intResult)
        {
            intResult = 0;
            long lngRes = 0;
            Inf_clsMainTenaceSvc objMySvc = null;

            try
            {
                objMySvc = clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
                lngRes = objMySvc.m_lngCheckExist(objPrincipal, out intResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsMainTenaceSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends the given SQL text unchanged to Inf_clsReMainTenaceSvc.m_lngDoExcute, a different
        /// interface from the reads above. The service's code is passed back, or 0 when the proxy
        /// or the call throws.
        /// </summary>
        public long m_lngDoExcute(string strSQL)
        {
            long lngRes = 0;
            Inf_clsReMainTenaceSvc objMySvc = null;

            try
            {
                objMySvc = clsServiceProxyFactory.Create<Inf_clsReMainTenaceSvc>();
                lngRes = objMySvc.m_lngDoExcute(objPrincipal,strSQL, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsReMainTenaceSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// Looks up charge items by FindCode. Unlike the methods above, there is no try/catch and
        /// the service's return code is discarded. Any exception from proxy creation or the call
        /// therefore reaches the caller, and the only result is dtbResult.
        /// </summary>
        public void GetChargeItem(string FindCode, out DataTable dtbResult)
        {
            dtbResult = null;
            Inf_clsMainTenaceSvc objMySvc = null;
            objMySvc = clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
            objMySvc.m_lngFindChargeItem(objPrincipal,FindCode, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objMySvc = null;
        }
        /// <summary>
        /// Same as GetChargeItem but queries by ChargeItemID through m_lngFindChargeItemByID, again
        /// with no exception handling and no return code.
        /// </summary>
        public void GetChargeItemByID(string ChargeItemID, out DataTable dtbResult)
        {
            dtbResult = null;
            Inf_clsMainTenaceSvc objMySvc = null;
            objMySvc = clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
            objMySvc.m_lngFindChargeItemByID(objPrincipal, ChargeItemID, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objMySvc = null;
        }
        /// <summary>
        /// dtbResult starts as an empty table rather than null, so if proxy creation throws, the
        /// caller still receives an empty DataTable. This call is made without objPrincipal.
        /// </summary>
        public long m_strGetSpecDataTable(out DataTable dtbResult)
        {
            dtbResult = new DataTable();
            long lngRes = 0;
            Inf_clsMainTenaceSvc objMySvc = null;

            try
            {
                objMySvc = clsServiceProxyFactory.Create<Inf_clsMainTenaceSvc>();
                lngRes = objMySvc.m_lngGetSpChargeItemIDType(out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsMainTenaceSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends p_objVO to Inf_clsMaMainTenaceRequireSvc.m_lngUpdateSPECORDERCATE, a third service
        /// interface, without objPrincipal. The VO is passed as given, with no checks in this
        /// method.
        /// </summary>
        public long m_lngUpdateSPECORDERCATE(clsSpecordercateVO p_objVO)
        {
            long lngRes = 0;
            Inf_clsMaMainTenaceRequireSvc objMySvc = null;

            try
            {
                objMySvc = clsServiceProxyFactory.Create<Inf_clsMaMainTenaceRequireSvc>();
                lngRes = objMySvc.m_lngUpdateSPECORDERCATE(p_objVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsMaMainTenaceRequireSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }
        /// <summary>
        /// Insert counterpart of m_lngUpdateSPECORDERCATE on the same interface. It returns the
        /// service's code, or 0 after a logged exception.
        /// </summary>
        public long m_lngInsertSPECORDERCATE(clsSpecordercateVO p_objVO)
        {
            long lngRes = 0;
            Inf_clsMaMainTenaceRequireSvc objMySvc = null;

            try
            {
                objMySvc = clsServiceProxyFactory.Create<Inf_clsMaMainTenaceRequireSvc>();
                lngRes = objMySvc.m_lngInsertSPECORDERCATE(p_objVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsMaMainTenaceRequireSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objMySvc != null) { objMySvc = null; }
            }
            return lngRes;
        }
    }
}
