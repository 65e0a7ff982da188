using System;
using System.Data;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// 挂号字典定义(街道信息)的业务代理：转交中间层 clsRegStreetInfoSvc、clsGetBase，院区取当前登录院区。
    /// 中间层调用异常时记日志并返回 -1
    /// </summary>
    public class clsDomainControl_RegDefine : clsDomainController_Base
    {
        /// <summary>
        /// 增加街道信息
        /// </summary>
        public long m_lngDoAddNewStreetInfo(clsRegStreetInfo_VO p_objStreetInfo, out string p_strID)
        {
            long lngRes = -1;
            p_strID = null;
            Inf_clsRegStreetInfoSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegStreetInfoSvc>();
                lngRes = objSvc.m_lngDoAddNewStreetInfo(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objStreetInfo, out p_strID);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsRegStreetInfoSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 按ID更新街道信息
        /// </summary>
        public long m_lngDoUpdStreetInfoByID(clsRegStreetInfo_VO p_objStreetInfo)
        {
            long lngRes = -1;
            Inf_clsRegStreetInfoSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegStreetInfoSvc>();
                lngRes = objSvc.m_lngDoUpdStreetInfoByID(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objStreetInfo);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsRegStreetInfoSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改街道状态(停用、恢复、删除)
        /// </summary>
        public long m_lngIsEditStreetInfo(clsRegStreetInfo_VO p_objStreetInfo)
        {
            long lngRes = -1;
            Inf_clsRegStreetInfoSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRegStreetInfoSvc>();
                lngRes = objSvc.m_lngIsEditStreetInfo(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objStreetInfo);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsRegStreetInfoSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 街道是否已被挂号使用
        /// </summary>
        public long m_lngRegisterStreetIsUse(string p_strStreetID, out bool p_blnIsUse)
        {
            long lngRes = -1;
            p_blnIsUse = false;
            Inf_clsGetBase objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsGetBase>();
                lngRes = objSvc.m_lngRegisterStreetIsUse(objPrincipal, p_strStreetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_blnIsUse);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsGetBase)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 取全部街道信息
        /// </summary>
        public long m_lngGetAllStreetInfo(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = null;
            Inf_clsGetBase objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsGetBase>();
                lngRes = objSvc.m_lngGetAllStreetInfo(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsGetBase)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
    }
}
