/*
 * Calls the case-advice service for two kinds of data. The first is dictionary tables (orders by
 * category, case-history templates, advice types), returned as DataTable through out parameters.
 * The second is relation records between cases and orders, held as clsOrderDicVO objects that are
 * added, read into a caller's list, or deleted by case or order ID plus a relation string. The
 * three table reads let any exception reach the caller, while the five relation methods catch it,
 * log its message and return 0. The class keeps no fields, so calls can come in any order once the
 * global hjalriria is set.
 */
using System;
using System.Data;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using Emr.EditorValueObject;
using System.Windows;
using jalmeDor.Pub.Utility;
using System.Collections.ObjectModel;

namespace Emr.EditorSet.Gui.Domain
{
    /// <summary>
    /// Client-side access to Inf_cltCaseAdvice_Svc. Every method creates its own proxy and passes
    /// the current hjalriria's ID from clsGlobalValueTool, so all reads, adds and deletes apply only
    /// to that hjalriria. The long returned is the service's own result code.
    /// </summary>
    public class ctlCaseAdviceDomain
    {
        /// <summary>
        /// 按医嘱类别返回医嘱字典
        /// </summary>
        /// <param name="dtbResult">医嘱字典数据集的引用</param>
        public long m_lngGetOrderdicByName(string p_ordercateid, out DataTable dtbResult)
        {
            long lngRes = 0;
            // The out parameter must be definitely assigned before it can be passed by ref to the
            // service, so this null assignment is required, not just a default.
            dtbResult = null;
            var objClient = clsServiceProxyFactory.Create<Inf_cltCaseAdvice_Svc>();

            // m_OblGlobalHjalriria must already be set, because its hjalriria ID is read before the
            // service is called.
            lngRes = objClient.m_lngGetOrderdicByName(p_ordercateid,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 返回全部的病历模板名称
        /// </summary>
        /// <param name="dtbResult">病历模板数据集的引用</param>
        public long m_lngGetAllCasehistory(out DataTable dtbResult)
        {
            long lngRes = 0;
            dtbResult = null;
            // There is no try/catch here or in the other table reads, so a failure to create the
            // proxy or a service error propagates to the caller instead of being logged.
            var objClient = clsServiceProxyFactory.Create<Inf_cltCaseAdvice_Svc>();

            lngRes = objClient.m_lngGetAllCasehistory(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 返回全部的加载类型
        /// </summary>
        /// <param name="dtbResult">加载类型数据集的引用</param>
        public long m_lngGetAllAdviceType(out DataTable dtbResult)
        {
            long lngRes = 0;
            dtbResult = null;
            var objClient = clsServiceProxyFactory.Create<Inf_cltCaseAdvice_Svc>();

            lngRes = objClient.m_lngGetAllAdviceType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbResult);
            return lngRes;
        }

        /// <summary>
        /// Adds one relation record. lngRes starts at 0 and is only overwritten by a successful
        /// call, so a 0 result means either the service returned 0 or an exception was logged.
        /// </summary>
        public long m_lngAddCaseOrderRel(clsOrderDicVO p_objOrderDicVO)
        {
            long lngRes = 0;
            Inf_cltCaseAdvice_Svc objClient = null;

            try
            {
                objClient = clsServiceProxyFactory.Create<Inf_cltCaseAdvice_Svc>();
                lngRes = objClient.m_lngAddCaseOrderRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objOrderDicVO);
            }
            catch (Exception objEx)
            {
                // Only the exception message is written, without the stack trace, and the
                // exception is not rethrown.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsCaseOrderRelSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                // This clears the local reference only; nothing else about the proxy is released
                // here.
                if (objClient != null) objClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// The whole collection goes to the service in one call, together with the hjalriria ID.
        /// </summary>
        public long m_lngAddALLCaseOrderRel(ObservableCollection<clsOrderDicVO> p_objOrderDicVO)
        {
            long lngRes = 0;
            Inf_cltCaseAdvice_Svc objClient = null;

            try
            {
                objClient = clsServiceProxyFactory.Create<Inf_cltCaseAdvice_Svc>();
                // The collection is handed over as is, with no client-side check for null or
                // empty; what either case does depends on the service.
                lngRes = objClient.m_lngAddALLCaseOrderRel(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objOrderDicVO);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件cltCaseAdvice_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objClient != null) objClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Reads the relations for one order ID and relation string. The list is passed by ref, so
        /// the service may fill or replace it; if the call throws, the caller keeps the list it
        /// passed in.
        /// </summary>
        public long m_lngGetCaseOrderRelByOrderId(string p_strOrderId, string p_strRelation, ref System.Collections.Generic.List<clsOrderDicVO> p_objOderDicVo)
        {
            long lngRes = 0;
            Inf_cltCaseAdvice_Svc objClient = null;

            try
            {
                objClient = clsServiceProxyFactory.Create<Inf_cltCaseAdvice_Svc>();
                lngRes = objClient.m_lngGetCaseOrderRelByOrderId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strOrderId, p_strRelation, ref p_objOderDicVo);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件cltCaseAdvice_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objClient != null) objClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Same as the order-ID read, but it looks up relations by case ID; an exception again
        /// leaves the caller's list unchanged and returns 0.
        /// </summary>
        public long m_lngGetCaseOrderRelByCaseId(string p_strCaseId, string p_strRelation, ref System.Collections.Generic.List<clsOrderDicVO> p_objOderDicVo)
        {
            long lngRes = 0;
            Inf_cltCaseAdvice_Svc objClient = null;

            try
            {
                objClient = clsServiceProxyFactory.Create<Inf_cltCaseAdvice_Svc>();
                lngRes = objClient.m_lngGetCaseOrderRelByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseId, p_strRelation, ref p_objOderDicVo);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件cltCaseAdvice_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objClient != null) objClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Deletes every relation for the given case ID and relation string under the current
        /// hjalriria; the returned code comes from the service, or is 0 after a logged exception.
        /// </summary>
        public long m_lngDelALLCaseOrderRelByCaseId(string p_strCaseId, string p_strRelation)
        {
            long lngRes = 0;
            Inf_cltCaseAdvice_Svc objClient = null;

            try
            {
                objClient = clsServiceProxyFactory.Create<Inf_cltCaseAdvice_Svc>();
                lngRes = objClient.m_lngDelALLCaseOrderRelByCaseId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseId, p_strRelation);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件cltCaseAdvice_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objClient != null) objClient = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Mirror of the case-ID delete, keyed by order ID. Combined with m_lngAddALLCaseOrderRel,
        /// a caller can clear an order's relations and then write a new set.
        /// </summary>
        public long m_lngDelALLCaseOrderRelByOrderId(string p_strOrderId, string p_strRelation)
        {
            long lngRes = 0;
            Inf_cltCaseAdvice_Svc objClient = null;

            try
            {
                objClient = clsServiceProxyFactory.Create<Inf_cltCaseAdvice_Svc>();
                lngRes = objClient.m_lngDelALLCaseOrderRelByOrderId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strOrderId, p_strRelation);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件cltCaseAdvice_Svc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objClient != null) objClient = null;
            }
            return lngRes;
        }
    }
}
