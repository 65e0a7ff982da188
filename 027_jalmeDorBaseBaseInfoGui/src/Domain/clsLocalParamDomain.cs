using System;
using System.Collections.Concurrent;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Gui.Domain
{
    /// <summary>
    /// Workstation settings, always scoped to the hjalriria in clsGlobalValueTool.
    /// </summary>
    class clsLocalParamDomain : clsDomainController_Base
    {

        /// <summary>
        /// Reads the settings for one workstation, keyed by p_strMac and the current hjalriria.
        /// </summary>
        public Int64 m_lngGetLocalParam(String p_strMac, out clsSysLocalParamVO[] p_objResultArr)
        {
            long lngRes = 0;
            // On failure the array stays null, not empty, so callers must check it before
            // iterating.
            p_objResultArr = null;
            Inf_clsSysLocalParamSvc objProxy = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<Inf_clsSysLocalParamSvc>();
                // The hjalriria id is read inside try here, so a missing global hjalriria is logged
                // and 0 is returned.
                lngRes = objProxy.m_lngGetLocalParam(p_strMac, getHosptialId(), out p_objResultArr);
            }
            catch (Exception ex)
            {
                clsLogText logServer = new clsLogText();
                logServer.LogError("连接中间件Inf_clsSysLocalParamSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objProxy != null)
                {
                    objProxy = null;
                }
            }
            return lngRes;
        }

        public Int64 m_lngInsertParamValue(clsSysLocalParamVO p_objParam)
        {
            long lngRes = 0;
            Inf_clsSysLocalParamSvc objProxy = null;
            // Overwrites any hjalriria id the caller set. It runs outside try, so a null p_objParam
            // or missing global hjalriria throws to the caller unlogged.
            p_objParam.m_strHjalririaId_CHR = getHosptialId();
            try
            {
                objProxy = clsServiceProxyFactory.Create<Inf_clsSysLocalParamSvc>();
                lngRes = objProxy.m_lngInsertParamValue(p_objParam);
            }
            catch (Exception ex)
            {
                clsLogText logServer = new clsLogText();
                logServer.LogError("连接中间件Inf_clsSysLocalParamSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objProxy != null)
                {
                    objProxy = null;
                }
            }
            return lngRes;
        }

        public Int64 m_lngModifyParamValue(clsSysLocalParamVO p_objParam)
        {
            long lngRes = 0;
            Inf_clsSysLocalParamSvc objProxy = null;
            // Same stamping and outside-try rule as the insert.
            p_objParam.m_strHjalririaId_CHR = getHosptialId();
            try
            {
                objProxy = clsServiceProxyFactory.Create<Inf_clsSysLocalParamSvc>();
                lngRes = objProxy.m_lngModifyParamValue(p_objParam);
            }
            catch (Exception ex)
            {
                clsLogText logServer = new clsLogText();
                logServer.LogError("连接中间件Inf_clsSysLocalParamSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objProxy != null)
                {
                    objProxy = null;
                }
            }
            return lngRes;
        }

        private string getHosptialId()
        {
            return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }
    }
}
