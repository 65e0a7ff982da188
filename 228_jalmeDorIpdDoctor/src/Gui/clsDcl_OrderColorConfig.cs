/*
 * Saves and reads the order colour settings for the current hjalriria through the order
 * middleware. Saving goes through the transactional order service interface and reading through
 * the non-transaction one. Both send objPrincipal and the global hjalriria ID, and both return 0
 * after logging any exception.
 */
using System;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Doctor.Svc;
using jalmeDor.Base.Gui;
using enmHjalriria = jalmeDor.Base.Global.Data.enmHjalriria;
using Inf_clsBIHOrderServiceNoTransation_Svc = jalmeDor.Ipd.Doctor.Svc.Inf_clsBIHOrderServiceNoTransation_Svc;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using Global = jalmeDor.Base.Global;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 类名：clsDcl_OrderColorConfig
    /// 描述：管委会医嘱颜色配置
    /// </summary>
    public class clsDcl_OrderColorConfig : clsDomainController_Base
    {
        #region 医嘱颜色设置

        /// <summary>
        /// 医嘱颜色设置
        /// </summary>
        /// <param name="p_objOrderColorVO"></param>
        /// <returns></returns>
        public long m_lngConfigOrderColor(clsOrderColorSetVO p_objOrderColorVO)
        {
            long lngRes = 0;
            Inf_clsBIHOrderService svcBIHOrder = null;
            try
            {
                svcBIHOrder = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBIHOrderService>();
                // The colour settings object is sent whole, and the service's result code is
                // returned unchanged.
                lngRes = svcBIHOrder.m_lngConfigOrderColor(objPrincipal, p_objOrderColorVO,
                    Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderService)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBIHOrder != null)
                {
                    svcBIHOrder = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 取得医嘱颜色设置
        /// </summary>
        /// <param name="p_objColorResultArr"></param>
        /// <returns></returns>
        public long m_lngGetOrderColorConfig(out clsOrderColorSetVO[] p_objColorResultArr)
        {
            // Set to null first so the out array is assigned even if proxy creation throws; a
            // caller must treat a null array as no settings loaded.
            p_objColorResultArr = null;
            Inf_clsBIHOrderServiceNoTransation_Svc svcBIHOrder = null;
            long lngRes = 0;
            try
            {
                svcBIHOrder =
                   ObjectGenerator.clsServiceProxyFactory.Create<
                      Inf_clsBIHOrderServiceNoTransation_Svc>();
                // The hjalriria ID is read inside the try, so a missing global hjalriria object also
                // ends in a logged error and a 0 result.
                lngRes = svcBIHOrder.m_lngGetOrderColorConfig(objPrincipal, out p_objColorResultArr,
                    Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exce)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsBIHOrderServiceNoTransation_Svc)操作异常，" + exce.Message);
            }
            finally
            {
                if (svcBIHOrder != null)
                {
                    svcBIHOrder = null;
                }
            }
            return lngRes;
        }

        #endregion
    }
}
