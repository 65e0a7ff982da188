/*
 * Forwards design-mode editor requests to remote services and hands back their results:
 * paragraphs, text blocks, data standards, case templates and their verification, case elements,
 * and text block time ranges. Each call that reaches a service follows the same steps: it creates
 * a new proxy with clsServiceProxyFactory.Create, passes the hjalriria id from the global value
 * tool as the first argument, and returns the service's long code or object unchanged. The class
 * holds no fields, so its methods can be called in any order. The only shared state is the global
 * hjalriria object, and the two time-range writers also read the global employee id. Every
 * exception is caught and logged through clsLogText, then turned into 0 or a null result instead
 * of reaching the caller.
 */
using System;
using Emr.EditorTool.Svc;
using jalmeDor;
using Emr.EditorTool;
using System.Security.Principal;

namespace Emr.Editor
{
    /// <summary>
    /// 提供DesignModeEditorHomePage所调用的接口类
    /// </summary>
    public class clsDesignModeEditorDomain
    {

        /// <summary>
        /// 【使用DensinModeEditor】
        /// 获取段落集合
        /// </summary>
        /// 
        /// <param name="p_ArrParagraph">出参：段落集合</param>
        /// <returns>
        /// 长整型，大于0成功
        /// 错误信息：
        /// 0：未找到页眉/页脚数据
        /// 大于0：成功
        /// </returns>
        public long m_lngGetParagraphList(out Emr.EditorValueObject.clsParagraphVo[] p_ArrParagraph)
        {
            // Starts at 0 so that a failure before the service answers is reported as 0, the value
            // the doc comment gives for no data.
            long lngRes = 0;
            // Set before the try block because an out parameter must be assigned on every path,
            // including the path through the catch.
            p_ArrParagraph = null;
            jalmeDor.Emr.IWcf.Inf_clsParagraphListSvc objSvc = null;
            try
            {
                // A new proxy is made on every call. No proxy is kept between calls anywhere in
                // this class.
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsParagraphListSvc>();
                // The hjalriria id is read inside the try block. If the global hjalriria object is
                // missing, the call is logged as an exception and returns 0 instead of throwing to
                // the caller.
                lngRes = objSvc.m_lngGetParagraphList(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrParagraph);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. The caller only sees lngRes still at 0,
                // the same value the doc comment gives for missing data.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsParagraphListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // Drops the local reference to the proxy. This class does nothing else with the
                // proxy after the call.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Returns the service code as is: above 0 means success, and 0 comes either from the
            // service or from the catch block.
            return lngRes;
        }
        /// <summary>
        /// 【使用DensinModeEditor】
        /// 获取正文的段落ID
        /// </summary>
        /// 
        /// <param name="p_strNormalParaId">出参：正文的段落Id</param>
        /// <returns>
        /// 长整型，大于0成功
        /// 错误信息：
        /// 0：未找到页眉/页脚数据
        /// 大于0：成功
        /// </returns>
        public long m_lngGetNormalParagraphId(out string p_strNormalParaId)
        {
            long lngRes = 0;
            // Starts as String.Empty rather than null, so a caller that reads the id after a
            // caught failure gets an empty string unless the proxy assigned it first.
            p_strNormalParaId = String.Empty;
            Inf_clsDesignModeEditorSvc objSvc = null;
            try
            {
                // Reads go through Inf_clsDesignModeEditorSvc, while adding a paragraph goes
                // through the _Modify interface.
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc>();
                // The paragraph id comes from the service. This side only forwards the hjalriria
                // id and copies the answer into the out parameter.
                lngRes = objSvc.m_lngGetNormalParagraphId(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strNormalParaId);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 添加正文段落
        /// </summary>
        /// 
        /// <param name="p_strNormalParaId">出参，正文段落Id</param>
        /// <returns>
        /// 长整型，大于0成功
        /// 错误信息：

        /// 大于0：代表段落ID

        /// </returns>
        public long m_lngAddNormalParagraph(out string p_strNormalParaId)
        {
            // Per the doc comment, a positive result here is the paragraph id, and the same id
            // also comes back as a string through the out parameter.
            long lngRes = 0;
            Inf_clsDesignModeEditorSvc_Modify objSvc = null;
            p_strNormalParaId = String.Empty;
            try
            {
                // Write operations use the _Modify interface, a separate proxy type from the one
                // used for reads.
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc_Modify>();
                lngRes = objSvc.m_lngAddNormalParagraph(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strNormalParaId);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsDesignModeEditorSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;

        }


        /// <summary>
        /// 【使用TextBlockInfoManager】
        /// 获取通用文本块集合
        /// </summary>
        /// <param name="p_ArrTextBlock">出参：文本块集合</param>                             
        /// <returns>                                                                   
        /// 长整型，大于0成功                                                               
        /// 错误信息：                                                                      
        /// 0：未找到文本块信息                                                             
        /// 大于0：成功                                                                     
        /// </returns>
        public long m_lngGetTextBlockList(out Emr.EditorValueObject.clsTextBlockVO[] p_ArrTextBlock)
        {
            long lngRes = 0;
            // Null until the service fills it, so after a failure the caller gets null and not an
            // empty array.
            p_ArrTextBlock = null;
            jalmeDor.Emr.IWcf.Inf_clsTextBlockListSvc objSvc = null;
            try
            {
                // Same proxy type as m_lngGetDataStandardsList. Each method creates its own
                // instance.
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsTextBlockListSvc>();
                // Only the hjalriria id is sent, so no other argument narrows the text block list.
                lngRes = objSvc.m_lngGetTextBlockList(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrTextBlock);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
         /// <summary>
        /// 【使用TextBlockInfoManager】
        /// 根据业务类型获取标准数据
        /// </summary>
        /// <param name="strBusinessCode">步骤：2：检验报告</param>                             
        /// <param name="p_ArrDataStandVO">出参：文本块集合</param>                             
        /// <returns>                                                                   
        /// 长整型，大于0成功                                                               
        /// 错误信息：                                                                      
        /// 0：未找到文本块信息                                                             
        /// 大于0：成功                                                                     
        /// </returns>
        public long m_lngGetDataStandardsList(string strBusinessCode,out Emr.EditorValueObject.clsDataStandVO[] p_ArrDataStandVO)
        {
            long lngRes = 0;
            // Stays null if the call fails, so callers must check it before iterating.
            p_ArrDataStandVO = null;
            jalmeDor.Emr.IWcf.Inf_clsTextBlockListSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.Emr.IWcf.Inf_clsTextBlockListSvc>();
                // strBusinessCode is forwarded without any check, and the doc comment gives 2 for
                // inspection reports. A null or unknown code goes to the service as it is.
                lngRes = objSvc.m_lngGetDataStandardsByID(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, strBusinessCode, out p_ArrDataStandVO);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// [功能说明]：添加病例模板。
        /// </summary>
        /// 
        /// <param name="p_objCaseTemplate">模板信息值对象</param>
        /// <param name="lngSeq">序号</param>
        /// 
        /// <returns>
        ///   长整型，大于0成功
        ///</returns>
        public long m_lngAddCaseTemplate(ref Emr.EditorToolValueObject.clsCaseTemplateVO p_objCaseTemplate, out long lngSeq)
        {
            Int64 lngRes = 0;
            // -1 means no sequence number came back. If the call fails before the service sets it,
            // the caller sees -1 together with a result of 0.
            lngSeq = -1;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc_Modify objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc_Modify>();
                // The template is passed by ref, so after the call the caller's variable may refer
                // to the object the service returned rather than the one passed in.
                lngRes = objSvc.m_lngAddCaseTemplate(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objCaseTemplate, out lngSeq);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// [功能说明]：修改病例模板属性（不包括Xaml内容）。
        /// </summary>
        /// 
        /// <param name="p_objCaseTemplate">模板信息值对象</param>
        /// 
        /// <returns>
        ///   长整型，大于0成功
        ///</returns>
        public long m_lngUpdateCaseTemplateProperty(Emr.EditorToolValueObject.clsCaseTemplateVO p_objCaseTemplate)
        {
            Int64 lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc_Modify objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc_Modify>();
                // The whole template object is sent, but per the doc comment only its properties
                // are changed. The Xaml content is written by m_lngUpdateCaseTemplateXaml.
                lngRes = objSvc.m_lngUpdateCaseTemplateProperty(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseTemplate);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// [功能说明]：修改病例模板。
        /// </summary>
        /// 
        /// <param name="p_objCaseTemplate">模板信息值对象</param>
        /// 
        /// <returns>
        ///   长整型，大于0成功
        ///</returns>
        public long m_lngUpdateCaseTemplateXaml(Emr.EditorToolValueObject.clsCaseTemplateVO p_objCaseTemplate)
        {
            Int64 lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc_Modify objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc_Modify>();
                // Together with m_lngUpdateCaseTemplateProperty, this splits a template save into
                // two separate calls. Neither method calls the other, so a caller that changes
                // both properties and Xaml must make both calls and check both results.
                lngRes = objSvc.m_lngUpdateCaseTemplateXaml(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseTemplate);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// [功能说明]：根据病例ID取病例认证VO
        /// </summary>
        /// 
        /// <param name="p_strCaseIdID">病例模板ID</param>
        /// <param name="p_objVerifyVO">病例模板认证对象</param>
        /// 
        /// <returns>
        ///   长整型，大于0成功
        /// </returns>
        public long m_lngGetCaseVerifyByCaseTemplateID(string p_strCaseIdID, out Emr.EditorToolValueObject.clsCaseTempVerify_VO p_objVerifyVO)
        {
            Int64 lngRes = 0;
            // Stays null if the call fails, so check it before use.
            p_objVerifyVO = null;
            Emr.EditorTool.Svc.Inf_clsCaseTempVerifySvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseTempVerifySvc>();
                // Reads go through Inf_clsCaseTempVerifySvc, while m_lngCommitToVerify uses a
                // separate write interface.
                lngRes = objSvc.m_lngGetCaseVerifyByCaseTemplateID(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseIdID, out p_objVerifyVO);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsCaseTempVerifySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// [功能说明]：修改病例认证
        /// </summary>
        /// 
        /// <param name="p_objVerifyVO">病例模板认证对象</param>
        /// 
        /// <returns>
        ///   长整型，大于0成功
        /// </returns>
        public long m_lngCommitToVerify(Emr.EditorToolValueObject.clsCaseTempVerify_VO p_objVerifyVO)
        {
            // Starts at 0 so that a caught exception reports the commit as not done.
            Int64 lngRes = 0;
            Emr.EditorTool.Svc.Inf_clsCaseTempVerifySvc_Motify objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsCaseTempVerifySvc_Motify>();
                // The verify object is sent as given. The hjalriria id comes from the global value,
                // not from the object.
                lngRes = objSvc.m_lngCommitToVerify(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objVerifyVO);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsCaseTempVerifySvc_Motify)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// [功能说明]：获取已确认的模板信息
        /// </summary>
        /// 
        /// <param name="p_ArrCase">有权限所有的病历模板列表</param>
        /// <param name="p_arrFilterCase">录模板列表（只返回已审核通过的模板）</param>
        /// 
        /// <returns>
        ///   长整型，大于0成功
        /// </returns>

        public long m_lngFilterConfirmTemp(Emr.EditorToolValueObject.clsCaseTemplateVO[] p_ArrCase, out Emr.EditorToolValueObject.clsCaseTemplateVO[] p_arrFilterCase)
        {
            Int64 lngRes = 0;
            // Null on failure rather than an empty array, so callers must null-check before
            // iterating.
            p_arrFilterCase = null;
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                // The whole input array is sent, and the filtered subset comes back through the
                // out parameter. p_ArrCase itself is not reassigned here.
                lngRes = objSvc.m_lngFilterConfirmTemp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_ArrCase, out p_arrFilterCase);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 【使用DesignModeEditor】
        /// 通过模板ID获取中间表模板项目，供修改病例模板赋值
        /// </summary>
        /// 
        /// <param name="p_strCaseTemplateId">病例模板ID</param>
        /// <returns>
        ///   病例模板中间表项目集合
        ///</returns>
        public Emr.EditorToolValueObject.clsCaseTemplateVO m_objGetCaseTemplateById(string p_strCaseTemplateId)
        {
            Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc objSvc = null;
            // Stays null when the id is empty, when the service gives nothing back, or when an
            // exception is caught.
            Emr.EditorToolValueObject.clsCaseTemplateVO objResult = null;
            try
            {
                // A null or empty id skips the service entirely, so no proxy is created and
                // nothing is logged.
                if (!String.IsNullOrEmpty(p_strCaseTemplateId))
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Emr.EditorTool.Svc.Inf_clsDesignModeEditorSvc>();
                    // The long code returned by the service is not kept. The result is taken only
                    // from the out object.
                    objSvc.m_objGetCaseTemplateById(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseTemplateId, out objResult); ;
                }

            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件Inf_clsDesignModeEditorSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Callers get only the object, so a null result does not show whether the id was
            // empty, not found, or the call failed.
            return objResult;
        }

        /// <summary>
        /// [功能说明]：通过文本模块ID查询所有的病程元素。
        /// </summary>
        /// 
        /// <param name="p_strBlockId">文本块ID</param>
        /// <param name="p_objElementsArr">病程元素集合</param>
        /// 
        /// <returns>
        ///   长整型
        ///</returns>
        public long m_lngGetCaseElementsByBlockId(string p_strBlockId,  out Emr.EditorToolValueObject.clsCaseElementItemVO[] p_objElementsArr)
        {
            // Assigned first because every path, including the catch path, must set the out
            // parameter.
            p_objElementsArr = null;
            long lngRes = 0;
            // Uses the run-mode editor service interface, unlike the design-mode interfaces used
            // by the other methods here.
            Inf_clsRunModeEditorSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // p_strBlockId is passed through without a null or empty check, unlike the id in
                // m_objGetCaseTemplateById.
                lngRes = objSvc.m_lngGetCaseElementsByBlockId(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strBlockId, out p_objElementsArr);

            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 【通用文本块】获取文本块可录入时间范围信息
        /// </summary>
        /// <param name="p_strCaseID">病程ID</param>
        /// <param name="p_setupType">标识（1文本块设置，2片段中的病程时间）</param>
        /// <param name="p_objResultArr">返回的结果集</param>
        /// <returns>长整型，大于0代表数据ID</returns>
        public long m_lngGetCaseTBSetupInfo(string p_strCaseID, int p_setupType, out Emr.EditorToolValueObject.clsTBSetupInfoVO[] p_objResultArr)
        {
            long lngRes = 0;
            // Stays null if the call fails.
            p_objResultArr = null;
            Inf_clsDesignModeEditorSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc>();
                // The argument after the hjalriria id is always null from this class. The rows
                // asked for are chosen by case id and setup type (1 text block setting, 2 course
                // time in a fragment).
                lngRes = objSvc.m_lngGetCaseTBSetupInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,null, p_strCaseID, p_setupType, out p_objResultArr);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Per the doc comment, a positive result is a data id rather than a count.
            return lngRes;
        }

        /// <summary>
        /// 【通用文本块】添加文本块可录入时间范围
        /// </summary>
        /// <param name="p_strCaseID">病程ID</param>
        /// <param name="p_setupType">标识（1文本块设置，2片段中的病程时间）</param>
        /// <param name="TBSetupInfo_Arr">添加的时间范围</param>
        /// <returns>长整型，大于0代表添加记录的数量</returns>
        public long m_lngAddCaseTBSetupInfo(string p_strCaseID, int p_setupType, Emr.EditorToolValueObject.clsTBSetupInfoVO[] TBSetupInfo_Arr)
        {
            long lngRes = 0;
            Inf_clsDesignModeEditorSvc_Modify objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc_Modify>();
                // Besides the hjalriria id, the global employee id is sent, so the global employee
                // object must also be set. If it is missing, the resulting exception lands in the
                // catch and 0 is returned. The third argument is null, as in
                // m_lngGetCaseTBSetupInfo.
                lngRes = objSvc.m_lngAddCaseTBSetupInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, null, p_strCaseID, p_setupType, TBSetupInfo_Arr);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Per the doc comment, a positive value is the number of records added.
            return lngRes;
        }

        /// <summary>
        /// 【通用文本块】删除文本块可录入时间范围
        /// </summary>
        /// <param name="p_strCaseID">病程ID</param>
        /// <param name="p_setupType">标识（1文本块设置，2片段中的病程时间）</param>
        /// <param name="TBSetupInfo_Arr">删除的时间范围</param>
        /// <returns>长整型，大于0代表删除成功</returns>
        public long m_lngDelCaseTBSetupInfo(string p_strCaseID, int p_setupType, Emr.EditorToolValueObject.clsTBSetupInfoVO[] TBSetupInfo_Arr)
        {
            long lngRes = 0;
            Inf_clsDesignModeEditorSvc_Modify objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDesignModeEditorSvc_Modify>();
                // Takes the same arguments as the add call, so the ranges to remove are named by
                // case id, setup type and the array of setup values, with the employee id sent
                // alongside.
                lngRes = objSvc.m_lngDelCaseTBSetupInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, null, p_strCaseID, p_setupType, TBSetupInfo_Arr);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("连接中间件clsTimeLimitSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            // Per the doc comment, a positive result means the delete succeeded, and 0 also covers
            // a caught exception.
            return lngRes;
        }


    }



}
