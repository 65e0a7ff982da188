/*
 * Forwards discharge-certificate requests from the client to the remote Inf_clsBihLeaHosSvc
 * service. It can load a certificate by register ID or by inpatient number, and save one. Each
 * method creates its own proxy through clsServiceProxyFactory and passes the inherited
 * objPrincipal and the global hjalriria ID along with the caller's arguments. It returns the
 * service's long result unchanged. Any exception is logged and swallowed, so a failed call returns
 * 0. The methods share no state, so they can be called in any order.
 */
using System;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Bed.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// 出院证控制器
    /// </summary>
    class clsDcl_OutHosCertificate : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 加载出院证
        /// </summary>
        /// <returns></returns>
        public long m_lngGetOutHosCertificate(string p_strRegisterID, out clsOutHosCertificateVO p_objOutHosCertificateVO)
        {
            // The out parameter has to be assigned on every path, including the catch path where
            // the service call throws before writing it; setting it to null first covers that.
            p_objOutHosCertificateVO = null;
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHosSvc = null;
            try
            {
                // A new proxy is created on every call; nothing is cached between methods.
                svcBihLeaHosSvc = clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // The hjalriria ID comes from the global hjalriria settings, so the lookup is
                // limited to the hjalriria this client is configured for.
                lngRes = svcBihLeaHosSvc.m_lngGetOutHosCertificate(this.objPrincipal, p_strRegisterID, out p_objOutHosCertificateVO,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                // Failures from creating the proxy or from the remote call end up here. Only the
                // exception message is logged and nothing is rethrown, so the caller gets 0
                // instead of an exception.
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBihLeaHosSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBihLeaHosSvc != null) { svcBihLeaHosSvc = null; }
            }

            return lngRes;
        }

        /// <summary>
        /// 保存出院证
        /// </summary>
        /// <param name="p_strRegisterID">住院登记ID</param>
        /// <param name="p_strOperatorID">操作人ID</param>
        /// <param name="p_objOutHosCertificateVO">出院证</param>
        /// <returns>0:报错 1：正确</returns>
        public long m_lngSaveOutHosCertificate(string p_strRegisterID, string p_strOperatorID, clsOutHosCertificateVO p_objOutHosCertificateVO)
        {
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHosSvc = null;
            try
            {
                svcBihLeaHosSvc = clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // The certificate object and operator ID are forwarded as given; this method does
                // no null or content check on them.
                lngRes = svcBihLeaHosSvc.m_lngSaveOutHosCertificate(this.objPrincipal,
                    p_strRegisterID, p_strOperatorID, p_objOutHosCertificateVO,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBihLeaHosSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBihLeaHosSvc != null) { svcBihLeaHosSvc = null; }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取出院证
        /// </summary>
        /// <param name="p_strInpatientID">住院号</param>
        /// <param name="p_objOutHosCertificateVO">出院证</param>
        /// <returns>0:出错 1：通过</returns>
        public long m_lngGetOutHosCerByInpatientID(string p_strInpatientID, out clsOutHosCertificateVO p_objOutHosCertificateVO)
        {
            p_objOutHosCertificateVO = null;
            long lngRes = 0;
            Inf_clsBihLeaHosSvc svcBihLeaHosSvc = null;
            try
            {
                svcBihLeaHosSvc = clsServiceProxyFactory.Create<Inf_clsBihLeaHosSvc>();
                // This follows the same path as the register-ID lookup but is keyed by inpatient
                // number. A thrown exception likewise gives 0.
                lngRes = svcBihLeaHosSvc.m_lngGetOutHosCerByInpatientID(this.objPrincipal, p_strInpatientID, out p_objOutHosCertificateVO,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsBihLeaHosSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svcBihLeaHosSvc != null) { svcBihLeaHosSvc = null; }
            }

            return lngRes;
        }
    }
}
