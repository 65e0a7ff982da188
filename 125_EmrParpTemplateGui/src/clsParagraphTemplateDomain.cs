/*
 * Client-side wrapper over remote paragraph-template services. Each method creates a proxy through
 * clsServiceProxyFactory and forwards the call with the global m_strHJALRIRIAID_CHR value, adding
 * objPrincipal or the current employee ID where the service takes them, then hands the service's
 * out data back to the caller. Reads go through Inf_clsParagraphTemplateSvc and writes through
 * Inf_clsParagraphTemplateSvc_Modify; the paragraph list and the department lookup use two other
 * service interfaces. Every method except the department lookup catches any exception, logs it
 * with clsLogText and returns normally, so a failed call yields 0 and an empty out value instead
 * of throwing. A new proxy is created per call and nothing is kept between calls.
 */
using System;
using System.Data;
using Emr.ParpTemplate.Svc;
using Emr.EditorValueObject;
using Emr.ParpTemplateVO;
using jalmeDor;

namespace Emr.ParpTemplate.Gui
{
	/// <summary>
	/// 段落模板处理
	/// </summary>
	public class clsParagraphTemplateDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取模板内容
        /// </summary>
        /// <param name="p_objItemVOArr">服务端返回数据</param>
        /// <returns>操作结果</returns>
        public long m_lngGetParagraphTemplate(out clsParagraphTemplateVO[] p_objItemVOArr)
        {
            // lngRes is only replaced when the service call returns, so after any exception the
            // caller gets 0 together with a null array.
            long lngRes = 0;
            // An out parameter must be definitely assigned on every path, including the exception
            // path, so it is set before the try.
            p_objItemVOArr = null;
            Inf_clsParagraphTemplateSvc m_objParagraphTemplate = null;
            try
            {
                //实例化webservice

                m_objParagraphTemplate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc>();
                // Asks for every template under the global m_strHJALRIRIAID_CHR value; the
                // service's long result is passed through unchanged as this method's result code.
                lngRes = m_objParagraphTemplate.m_lngGetParagraphTemplate(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, out p_objItemVOArr);
            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                // Only the exception message is logged, without type or stack trace, and the
                // exception is not rethrown, so callers must judge failure from the result code
                // and the null output.
                objLogger.LogError(string.Format("连接中间件Inf_clsParagraphTemplateSvc)操作异常，{0}", objEx.Message));
            }
            finally
            {
                if (m_objParagraphTemplate != null)
                {
                    
                    m_objParagraphTemplate = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取科室和患者自定义的模板内容
        /// </summary>
        /// <param name="p_objItemVOArr">服务端返回数据</param>
        /// <returns>操作结果</returns>
        public long m_lngGetParagraphTemplateDeptAndCus(out clsParagraphTemplateVO[] p_objItemVOArr)
        {
            long lngRes = 0;
            p_objItemVOArr = null;
            Inf_clsParagraphTemplateSvc m_objParagraphTemplate = null;
            try
            {
                //实例化webservice

                m_objParagraphTemplate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc>();
                // Unlike m_lngGetParagraphTemplate, this also sends the logged-in employee's
                // m_strEMPID_CHR from clsGlobalValueTool, so the result depends on who is
                // currently logged in.
                lngRes = m_objParagraphTemplate.m_lngGetParagraphTemplateDeptAndCus(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, objPrincipal, out p_objItemVOArr);


            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(string.Format("连接中间件Inf_clsParagraphTemplateSvc)操作异常，{0}", objEx.Message));
            }
            finally
            {
                if (m_objParagraphTemplate != null)
                {
                    
                    m_objParagraphTemplate = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 同一路径下的模板
        /// </summary>
        /// <param name="p_strDeptId">科室Id</param>
        /// <param name="p_strParaId">段落id</param>
        /// <param name="p_objItemVOArr">返回结果</param>
        /// <returns>操作结果</returns>
        public long m_lngSameRouteTemplate(string p_strDeptId,string p_strParaId,out clsParagraphTemplateVO[] p_objItemVOArr)
        {
            long lngRes = 0;
            p_objItemVOArr = null;
            Inf_clsParagraphTemplateSvc m_objParagraphTemplate = null;
            try
            {
                //实例化webservice

                m_objParagraphTemplate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc>();
                // Arguments go in the order department ID, paragraph ID, then the global
                // m_strHJALRIRIAID_CHR, and no objPrincipal is passed here, unlike the other read
                // calls.
                lngRes = m_objParagraphTemplate.m_lngSameRouteTemplate(p_strDeptId,p_strParaId,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_objItemVOArr);



            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(string.Format("连接中间件Inf_clsParagraphTemplateSvc)操作异常，{0}", objEx.Message));
            }
            finally
            {
                if (m_objParagraphTemplate != null)
                {
                    
                    m_objParagraphTemplate = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有模板做重名判断
        /// </summary>
        /// <param name="p_objItemVOArr">模板数据信息</param>
        /// <returns>操作结果</returns>
        public long m_lngCheckExistName(out clsParagraphTemplateVO[] p_objItemVOArr)
        {
            long lngRes = 0;
            p_objItemVOArr = null;
            Inf_clsParagraphTemplateSvc m_objParagraphTemplate = null;
            try
            {
                //实例化webservice

                m_objParagraphTemplate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc>();
                // Calls the same service method with the same arguments as
                // m_lngGetParagraphTemplate, so the caller receives the full template list and has
                // to compare the names itself.
                lngRes = m_objParagraphTemplate.m_lngGetParagraphTemplate(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, out p_objItemVOArr);


            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(string.Format("连接中间件Inf_clsParagraphTemplateSvc)操作异常，{0}", objEx.Message));
            }
            finally
            {
                if (m_objParagraphTemplate != null)
                {
                    
                    m_objParagraphTemplate = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="p_objParagraphTemplate">模板数据</param>
        /// <param name="p_strParaTempId">段落模板id</param>
        /// <returns>操作结果</returns>
        public long m_lngAddParagraphTemplate(clsParagraphTemplateVO p_objParagraphTemplate, out string p_strParaTempId)
        {
            long lngRes = 0;
            // Starts as an empty string, so after a failed add the caller reads "" rather than
            // null as the new template's ID.
            p_strParaTempId = "";
            Inf_clsParagraphTemplateSvc_Modify m_objParagraphTemplate = null;
            try
            {
                //实例化webservice

                m_objParagraphTemplate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc_Modify>();
                // The service fills p_strParaTempId with the ID of the created template; the VO is
                // sent as passed in.
                lngRes = m_objParagraphTemplate.m_lngAddParagraphTemplate(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objParagraphTemplate, out p_strParaTempId);



            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(string.Format("连接中间件Inf_clsParagraphTemplateSvc_Modify)操作异常，{0}", objEx.Message));
            }
            finally
            {
                if (m_objParagraphTemplate != null)
                {
                    
                    m_objParagraphTemplate = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="p_objParagraphTemplate">模板数据</param>
        /// <returns>操作结果</returns>
        public long m_lngUpdateParagraphTemplate(clsParagraphTemplateVO p_objParagraphTemplate)
        {
            long lngRes = 0;
            Inf_clsParagraphTemplateSvc_Modify m_objParagraphTemplate = null;
            try
            {
                //实例化webservice

                m_objParagraphTemplate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphTemplateSvc_Modify>();
                // Sends the whole VO as the template's new state; only the service's result code
                // comes back, with no out data.
                lngRes = m_objParagraphTemplate.m_lngUpdateParagraphTemplate(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objParagraphTemplate);


            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件Inf_clsParagraphTemplateSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                if (m_objParagraphTemplate != null)
                {
                    
                    m_objParagraphTemplate = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches the paragraph list rather than templates, through Inf_clsParagraphListSvc,
        /// passing only the global m_strHJALRIRIAID_CHR; errors are logged and swallowed as in the
        /// methods above.
        /// </summary>
        public long m_lngGetParagraphList(out clsParagraphVo[] p_objParagraphArr)
        {
            long lngRes = 0;
            p_objParagraphArr = null;
            jalmeDor.Emr.IWcf.Inf_clsParagraphListSvc m_objParagraphSvc = null;
            try
            {
                //实例化webservice

                m_objParagraphSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsParagraphListSvc>();
                lngRes = m_objParagraphSvc.m_lngGetParagraphList(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objParagraphArr);


            }
            catch (System.Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(string.Format("连接中间件clsParagraphListSvc)操作异常，{0}", objEx.Message));
            }
            finally
            {
                if (m_objParagraphSvc != null)
                {
                    m_objParagraphSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 加载科室数据
        /// </summary>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_blnJustInPatient">是否只取住院科室</param>
        /// <returns>科室数据</returns>
        public DataTable m_dtbGetDeptDataByEmp(string p_strEmpID, bool p_blnJustInPatient)
        {
            // The out argument of the service call replaces this table, so the caller gets
            // whatever table the service assigns.
            DataTable dtblDept = new DataTable();
            // There is no try/catch here, so a failure in proxy creation or in the service call
            // reaches the caller as an exception.
            jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc objHjalririaManager = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsHjalririaManagerSvc>();
            // The long result code is not returned, so the caller sees only the table and has to
            // judge success from its contents.
            objHjalririaManager.m_lngGetDeptByEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strEmpID, p_blnJustInPatient, out dtblDept);

            return dtblDept;
        }
    }
}
