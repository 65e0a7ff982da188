/*
 * Wraps three remote service interfaces for page templates and for a department lookup. Each
 * method creates a proxy through clsServiceProxyFactory, makes one call with the global hjalriria
 * ID and hands back the service's result. The two read methods and the two update methods follow
 * one pattern: a long result that stays 0 when proxy creation or the call throws, with the
 * exception message written to clsLogText and not passed to the caller. The department lookup has
 * no such handling. No proxy is kept between calls.
 */
using System;

using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Pub.Utility;
using Emr.ParpTemplateVO;
using jalmeDor.Base.ObjectGenerator;
using Emr.ParpTemplate.Svc;

namespace Emr.ParpTemplate.Gui
{
    /// <summary>
    /// Thin client over the template services. Every call is scoped to the hjalriria in the global
    /// hjalriria info, so that must be loaded before any method runs.
    /// </summary>
    public class clsPageTempate : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 获取页模板列表
        /// <summary>
        /// Reads page templates for the current hjalriria with the inherited objPrincipal. The
        /// array comes back through the out parameter, which is set to null first so it is still
        /// null if the proxy cannot be created.
        /// </summary>
        public long m_lngGetPageTemplate(out clsPageTemplateVo[] p_objItemVOArr)
        {
            long lngRes = 0;
            p_objItemVOArr = null;
            Inf_clsParagraphTemplateSvc objService = null;
            try
            {
                objService = (Inf_clsParagraphTemplateSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc>();
                lngRes = objService.m_lngGetPagehTemplate(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal,
                    out p_objItemVOArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // A failure is only logged, so the caller gets the unchanged 0 and no exception.
                objLog.LogError("连接中间件clsParagraphTemplateSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Same steps as m_lngGetPageTemplate but calls m_lngGetAllPageTemplate on the service.
        /// Which templates each call returns is decided by the service.
        /// </summary>
        public long m_lngGetAllPageTemplate(out clsPageTemplateVo[] p_objItemVOArr)
        {
            long lngRes = 0;
            p_objItemVOArr = null;
            Inf_clsParagraphTemplateSvc objService = null;
            try
            {
                objService = (Inf_clsParagraphTemplateSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc>();
                lngRes = objService.m_lngGetAllPageTemplate(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal,
                    out p_objItemVOArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsParagraphTemplateSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 更新页模板
        /// <summary>
        /// 更新页模板
        /// </summary>

        public long m_lngUpdatePageTemplate(clsPageTemplateVo p_objPageTemplate)
        {
            long lngRes = 0;
            Inf_clsParagraphTemplateSvc_Modify objService = null;
            try
            {
                // Writes go through the separate _Modify interface, not the read interface used
                // above.
                objService = (Inf_clsParagraphTemplateSvc_Modify)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc_Modify>();
                // The argument order differs from the read calls: the principal comes first and
                // the hjalriria ID last.
                lngRes = objService.m_lngUpdatePageTemplate(objPrincipal,p_objPageTemplate,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The message names the _Modify interface, which keeps write failures apart from
                // read failures in the log.
                objLog.LogError("连接中间件clsParagraphTemplateSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 更新页模板列表
        /// </summary>
        public long m_lngUpdatePageTemplateDetails(clsPageTemplateVo p_objPageTemplate)
        {
            // Same call shape as m_lngUpdatePageTemplate, with the principal first and the
            // hjalriria ID last, but it calls m_lngUpdatePageTemplateDetails.
            long lngRes = 0;
            Inf_clsParagraphTemplateSvc_Modify objService = null;
            try
            {
                objService = (Inf_clsParagraphTemplateSvc_Modify)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc_Modify>();
                lngRes = objService.m_lngUpdatePageTemplateDetails(objPrincipal, p_objPageTemplate,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsParagraphTemplateSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }
        #endregion 
        #region 获取医师科室
        /// <summary>
        /// 获取该用户所在科室
        /// </summary>
        public DataTable m_dtbGetDeptDataByEmp(string p_strEmpID,bool p_blnJustInPatient)
        {
            // The out argument below replaces this empty table, so the caller gets the service's
            // table and not this instance.
            DataTable p_dtbDepts = new DataTable();
            // There is no try/catch here, so a failure in creating the proxy or in the call
            // reaches the caller as an exception. The service's long result is discarded.
            Inf_clsHjalririaManagerSvc objService = (Inf_clsHjalririaManagerSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsHjalririaManagerSvc>();
            // Passes null where the template calls pass objPrincipal, and forwards
            // p_blnJustInPatient unchanged.
            objService.m_lngGetDeptByEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpID, p_blnJustInPatient, out p_dtbDepts);

            return p_dtbDepts;
        }
        #endregion
    }
}
