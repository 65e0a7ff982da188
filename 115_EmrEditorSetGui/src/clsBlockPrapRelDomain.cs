/*
 * Wraps five remote calls on block-property relations: the two queries go through the read service
 * interface, while add, update and delete go through a separate modify interface. The methods
 * share no state and need no call order. Each builds its own proxy, passes its arguments after the
 * global ID and returns the service's long result. Any exception from creating the proxy or from
 * the call is caught and logged with the interface name. The method then returns 0, the value its
 * result starts with, so the exception never reaches the caller.
 */
using System;
using Emr.EditorValueObject;
using jalmeDor;
using jalmeDor.Base.Global.Info;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// Client wrappers for the block-property relation services. Every call creates a new proxy and
    /// passes the current hjalriria ID from the global settings.
    /// </summary>
    public class clsBlockPrapRelDomain
    {
        /// <summary>
        /// 获取病历块属性关系
        /// </summary>
        /// <param name="p_objBlocPrapkRelArr">病历块属性关系数组</param>
        /// <returns>0 成功</returns>
        public long m_lngGetBlockPrapRelList(out clsBlockPrapRelVO[] p_objBlocPrapkRelArr)
        {
            // Stays 0 unless the service call returns, so a caught exception yields 0.
            long m_lngRes = 0;
            // Assigned before the try because an out parameter must be set on every path,
            // including when creating the proxy throws; in that case the caller gets null.
            p_objBlocPrapkRelArr = null;
            jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc m_objImedSvc = null;
            try
            {
                // The queries use Inf_clsBlockPrapRelListSvc, while the three write methods below
                // create Inf_clsBlockPrapRelListSvc_Modify instead.
                m_objImedSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc>();
                // The service fills the caller's array directly through the out argument, and its
                // long return becomes this method's result.
                m_lngRes = m_objImedSvc.m_lngGetBlockPrapRelList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objBlocPrapkRelArr);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                // Only the interface name and the exception message are logged; the stack trace is
                // dropped and nothing is rethrown.
                objLogger.LogError("连接中间件clsBlockPrapRelListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objImedSvc != null)
                {
                    m_objImedSvc = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        ///根据控件clsBlockPrapRelVO映射ID查询匹配项
        /// </summary>
        public long m_lngGetTextBlockConditionsListByConstraId(string p_strControlGroupId, out clsBlockCondition_VO[] p_ArrTextBlockCon)
        {
            long m_lngRes = 0;
            // Same out-parameter rule as the list query: the array is null unless the service
            // assigns it.
            p_ArrTextBlockCon = null;
            jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc m_objImedSvc = null;
            try
            {
                m_objImedSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc>();
                // The control group ID is passed on unchanged, with no local check for null or
                // empty.
                m_lngRes = m_objImedSvc.m_lngGetTextBlockConditionsListByConstraId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strControlGroupId, out p_ArrTextBlockCon);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsBlockPrapRelListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objImedSvc != null)
                {
                    m_objImedSvc = null;
                }
            }
            return m_lngRes;
        }



        /// <summary>
        /// 添加病历块属性关系
        /// </summary>
        public long m_lngAddBlockPrapRel(clsBlockPrapRelVO p_objBlockPrapRel)
        {
            long m_lngRes = 0;
            jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc_Modify m_objImedSvc = null;
            try
            {
                m_objImedSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc_Modify>();
                // The relation object is passed on as given, with no local check of its fields or
                // for null.
                m_lngRes = m_objImedSvc.m_lngAddBlockPrapRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objBlockPrapRel);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                // Write failures log the _Modify interface name, which tells them apart from query
                // failures in the log.
                objLogger.LogError("连接中间件clsBlockPrapRelListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objImedSvc != null)
                {
                    m_objImedSvc = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 修改病历块属性关系
        /// </summary>
        public long m_lngUpdateBlockPrapRel(clsBlockPrapRelVO p_objBlockPrapRel)
        {
            long m_lngRes = 0;
            jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc_Modify m_objImedSvc = null;
            try
            {
                m_objImedSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc_Modify>();
                // Follows the same pattern as adding; only the service method called differs.
                m_lngRes = m_objImedSvc.m_lngUpdateBlockPrapRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objBlockPrapRel);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsBlockPrapRelListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objImedSvc != null)
                {
                    m_objImedSvc = null;
                }
            }
            return m_lngRes;
        }
        /// <summary>
        /// 删除病历块属性关系
        /// </summary>
        public long m_lngDeleteBlockPrapRel(clsBlockPrapRelVO p_objBlockPrapRel)
        {
            long m_lngRes = 0;
            jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc_Modify m_objImedSvc = null;
            try
            {
                m_objImedSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsBlockPrapRelListSvc_Modify>();
                // The whole VO is passed for deletion rather than an ID, so the caller must fill
                // whichever fields the service uses to find the row.
                m_lngRes = m_objImedSvc.m_lngDeleteBlockPrapRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objBlockPrapRel);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsBlockPrapRelListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (m_objImedSvc != null)
                {
                    m_objImedSvc = null;
                }
            }
            return m_lngRes;
        }
    }
}
