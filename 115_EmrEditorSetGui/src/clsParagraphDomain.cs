/*
 * Wraps the paragraph list service for the editor GUI. Each public method creates a new service
 * proxy through clsServiceProxyFactory, forwards the call with the hjalriria id from
 * clsGlobalValueTool, and returns the service's long result. Reading goes through
 * Inf_clsParagraphListSvc, while add, update and delete go through Inf_clsParagraphListSvc_Modify.
 * The class keeps no fields, so calls share only the global hjalriria, which must be set before
 * any call. Any exception is logged through clsLogText and swallowed, which leaves the result at
 * 0.
 */
using Emr.EditorValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;
using jalmeDor.Pub.Utility;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;

namespace Emr.EditorSet.Gui {
    /// <summary>
    /// 段落管理接口
    /// </summary>
    public class clsParagraphDomain {
        #region <段落管理>
        public long m_lngGetParagraphList(out clsParagraphVo[] p_ArrParagraph) {
            long m_lngRes = 0;
            // p_ArrParagraph is cleared first so the out parameter is assigned on every path; if
            // proxy creation throws, the caller gets null with a result of 0.
            p_ArrParagraph = null;
            Inf_clsParagraphListSvc m_objClsParagraphListSvc =null;
            try {
                m_objClsParagraphListSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphListSvc>();
                // The list is limited to the current hjalriria taken from clsGlobalValueTool.
                m_lngRes = m_objClsParagraphListSvc.m_lngGetParagraphList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrParagraph);
            }catch (System.Exception ex) {
                // The logger records only ex.Message, not the stack trace, and nothing is
                // rethrown, so callers must treat a 0 result as a possible failure.
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件clsParagraphListSvc)操作异常，" + ex.Message);
            }
            finally {
                // Clearing the local only drops this method's reference; no close or dispose is
                // called on the proxy here.
                if (m_objClsParagraphListSvc != null)
                    m_objClsParagraphListSvc = null;
            }
            return m_lngRes;
        }

        public long m_lngAddParagraph(clsParagraphVo p_ObjParagraph) {
            long m_lngRes = 0;
            Inf_clsParagraphListSvc_Modify m_objClsParagraphListSvc =null;
                try{
                    m_objClsParagraphListSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphListSvc_Modify>();
                    // The paragraph object is forwarded as given; this method checks neither it
                    // nor the global hjalriria for null before the call.
                    m_lngRes = m_objClsParagraphListSvc.m_lngAddParagraph(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjParagraph);
                }catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件clsParagraphListSvc_Modify)操作异常，" + ex.Message);
                }finally {
                    if (m_objClsParagraphListSvc != null)
                        m_objClsParagraphListSvc = null;
                }
            // Returns 0 both when an exception was caught and when the service itself returned 0,
            // so the two cases look the same to the caller.
            return m_lngRes;
        }

        public long m_lngUpdateParagraph(clsParagraphVo p_ObjParagraph) {
            long m_lngRes = 0;
            Inf_clsParagraphListSvc_Modify m_objClsParagraphListSvc =null;
                try{
                    m_objClsParagraphListSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphListSvc_Modify>();
                    m_lngRes = m_objClsParagraphListSvc.m_lngUpdateParagraph(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjParagraph);
                }catch (System.Exception ex) {
                    clsLogText m_objLogger = new clsLogText();
                    m_objLogger.LogError("连接中间件clsParagraphListSvc_Modify)操作异常，" + ex.Message);
                }finally {
                    if (m_objClsParagraphListSvc != null)
                        m_objClsParagraphListSvc = null;
                }
            return m_lngRes;
        }

        public long m_lngDeleteParagraph(clsParagraphVo p_ObjParagraph) {
            long m_lngRes = 0;
            Inf_clsParagraphListSvc_Modify m_objClsParagraphListSvc =null;
                try{
                    m_objClsParagraphListSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsParagraphListSvc_Modify>();
                    m_lngRes = m_objClsParagraphListSvc.m_lngDeleteParagraph(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_ObjParagraph);
                }catch (System.Exception ex) {
                    clsLogText m_objLogger = new clsLogText();
                    m_objLogger.LogError("连接中间件clsParagraphListSvc_Modify)操作异常，" + ex.Message);
                }finally {
                    if (m_objClsParagraphListSvc != null)
                        m_objClsParagraphListSvc = null;
                }
            return m_lngRes;
        }
        #endregion <段落管理>
    }
}
