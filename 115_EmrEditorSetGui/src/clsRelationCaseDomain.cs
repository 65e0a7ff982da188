/*
 * Forwards case-relation list, add, update and delete requests from the editor GUI to the
 * middleware, using one fresh proxy per call from clsServiceProxyFactory. The list call uses
 * Inf_clsCaseRelationSvc and the three changes use Inf_clsCaseRelationSvc_Modify, each passing the
 * hjalriria id from clsGlobalValueTool ahead of the VO. No state lives in the class; every method
 * logs any exception through clsLogText, swallows it and returns 0.
 */
using Emr.EditorValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;
using jalmeDor.Pub.Utility;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
namespace Emr.EditorSet.Gui {
    /// <summary>
    /// 关联病历接口
    /// </summary>
    public class clsRelationCaseDomain {
        /// <summary>
        /// 获取关联病历列表
        /// </summary>
        public long m_lngGetCaseRelation(out clsCaseRelationVO[] p_ArrCaseRelationVO) {
            long m_lngRes = 0;
            // Set before the try so the out parameter is defined even when the proxy cannot be
            // created; the caller then sees null and 0.
            p_ArrCaseRelationVO = null;
            Inf_clsCaseRelationSvc m_objClsCaseRelationSvc = null;
            try {
                m_objClsCaseRelationSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseRelationSvc>();
                // Every call is scoped to the hjalriria in clsGlobalValueTool; if that global is
                // null, the exception is caught below like a connection failure.
                m_lngRes = m_objClsCaseRelationSvc.m_lngGetCaseRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrCaseRelationVO);
            }
            catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                // The message names the read interface so log entries show which proxy failed; the
                // write methods below log the _Modify name instead.
                m_objLogger.LogError("连接中间件clsCaseRelationSvc)操作异常，" + ex.Message);
            }
            finally {
                if (m_objClsCaseRelationSvc != null)
                    m_objClsCaseRelationSvc = null;
            }
            // A return of 0 can come either from a caught exception or from the service itself, so
            // callers cannot tell the two apart by this value.
            return m_lngRes;
        }

        /// <summary>
        /// 保存关联病历信息
        /// </summary>
        public long m_lngAddCaseRelation(clsCaseRelationVO p_objCaseRelation) {
            long m_lngRes = 0;
            Inf_clsCaseRelationSvc_Modify m_objClsCaseRelationSvc = null;
            try {
                m_objClsCaseRelationSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseRelationSvc_Modify>();
                // The VO is sent as given with no null check here; a null argument reaches the
                // service unchanged.
                m_lngRes = m_objClsCaseRelationSvc.m_lngAddCaseRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseRelation);
            }
            catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件clsCaseRelationSvc_Modify)操作异常，" + ex.Message);
            }
            finally {
                if (m_objClsCaseRelationSvc != null)
                    m_objClsCaseRelationSvc = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 修改关联病历信息
        /// </summary>
        public long m_lngUpdateCaseRelation(clsCaseRelationVO p_objCaseRelation)
        {
            long m_lngRes = 0;
            Inf_clsCaseRelationSvc_Modify m_objClsCaseRelationSvc = null;
            try {
                m_objClsCaseRelationSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseRelationSvc_Modify>();
                // Update and delete mirror add exactly, differing only in the service method
                // called, so any change to error handling must be made in all three.
                m_lngRes = m_objClsCaseRelationSvc.m_lngUpdateCaseRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseRelation);
            }
            catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件clsCaseRelationSvc_Modify)操作异常，" + ex.Message);
            }
            finally {
                if (m_objClsCaseRelationSvc != null)
                    m_objClsCaseRelationSvc = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 删除关联病历信息
        /// </summary>
        public long m_lngDeleteCaseRelation(clsCaseRelationVO p_objCaseRelation)
        {
            long m_lngRes = 0;
            Inf_clsCaseRelationSvc_Modify m_objClsCaseRelationSvc = null;
            try {
                m_objClsCaseRelationSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCaseRelationSvc_Modify>();
                // As with update, a failure leaves the result at 0 and the exception text in the
                // log only.
                m_lngRes = m_objClsCaseRelationSvc.m_lngDeleteCaseRelation(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCaseRelation);
            }
            catch (System.Exception ex) {
                clsLogText m_objLogger = new clsLogText();
                m_objLogger.LogError("连接中间件clsCaseRelationSvc_Modify)操作异常，" + ex.Message);
            }
            finally {
                if (m_objClsCaseRelationSvc != null)
                    m_objClsCaseRelationSvc = null;
            }
            return m_lngRes;
        }
    }
}
