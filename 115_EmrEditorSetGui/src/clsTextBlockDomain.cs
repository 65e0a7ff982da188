/*
 * Forwards requests about text blocks, their judgement conditions, block conditions, case elements
 * and data standards to a middleware service, and hands each result back to the caller. Every
 * service method follows one pattern. It creates a fresh proxy through clsServiceProxyFactory,
 * then sends the current global hjalriria ID along with the caller's arguments. It returns the
 * service's long result and passes any out or ref values straight through. Reads use
 * Inf_clsTextBlockListSvc and writes use Inf_clsTextBlockListSvc_Modify. The only state the
 * methods share is the global hjalriria object, and this class requires no order of calls.
 */
using System;
using System.Data;
using Emr.EditorValueObject;

using jalmeDor;

using jalmeDor.EmrEditor.Elements;

using Emr.EditorSet;


using jalmeDor.Emr.IWcf;

using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Base.Global.Info;

using jalmeDor.Pub.Utility;

namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 常用模块-Domain 层
    /// </summary>
    public class clsTextBlockDomain
    {
        /// <summary>
        /// Holds no fields. Each method is independent: it creates its own proxy, sends the current
        /// hjalriria ID, and keeps no connection or result on the instance.
        /// </summary>
        public clsTextBlockDomain() { }

        #region 判断请求服务

        /// <summary>
        /// Fetches the judgement conditions of one block. The array comes back through the out
        /// parameter, and the long result is whatever the service returned, passed on unchanged.
        /// </summary>
        public long m_lngGetNumberJudgementByBlockID(string p_strBlockID, out clsJudgementConditionVO[] p_ArrJudgement)
        {
            // Exceptions never propagate from these methods. Any failure is caught, only its
            // message is logged, and 0 is returned. That includes proxy creation, the call itself,
            // or a null current-hjalriria object. A 0 result therefore looks the same whether the
            // service returned 0 or the call failed.
            long lngRes = 0;
            // The out parameter is cleared before the try block. If proxy creation or the global
            // lookup fails, the caller then gets null rather than an old array. It also leaves the
            // out parameter definitely assigned on the catch path, which C# requires before the
            // method can return.
            p_ArrJudgement = null;
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                // A new proxy is created on every call and none is kept on the instance, so two
                // calls, even concurrent ones, never share a proxy.
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();

                // The hjalriria ID is read from the global at call time, so a request follows
                // whichever hjalriria is current then. The hjalriria ID comes first in every call
                // except the data-standard lookups.
                lngRes = proxy.m_lngGetNumberJudgementByBlockID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strBlockID, out p_ArrJudgement);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only ex.Message is written to the log. The stack trace and any inner exception
                // are dropped, so the entry shows what failed but not where.
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            // On the catch path lngRes still holds its starting value of 0.
            return lngRes;

        }

        /// <summary>
        /// Unlike m_lngGetNumberJudgementByBlockID, this sends no block ID. The request carries
        /// only the hjalriria ID, so the service decides which conditions come back.
        /// </summary>
        public long m_lngGetNumberJudgement(out clsJudgementConditionVO[] p_ArrJudgement)
        {
            long lngRes = 0;
            p_ArrJudgement = null;
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();

                // Like the block variant, this only forwards the call: the array the service
                // returns is not filtered or copied here.
                lngRes = proxy.m_lngGetNumberJudgement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                     , out p_ArrJudgement);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;

        }


        /// <summary>
        /// 单条插入判断条件
        /// </summary>
        /// <param name="p_judgementCondition"></param>
        /// <returns></returns>
        public long m_lngAddNumberJudgement(string p_strBlockID,clsJudgementConditionVO p_judgementCondition)
        {
            // Writes in this region go through the _Modify interface, while the two judgement
            // reads above use Inf_clsTextBlockListSvc. A new operation belongs on the interface
            // that matches this split.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // The block ID and condition are sent exactly as given. Nothing here checks them
                // for null or empty values, so how such input is handled is up to the service.
                lngRes = proxy.m_lngAddNumberJudgement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strBlockID, p_judgementCondition);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 批量插入判断条件
        /// </summary>
        /// <param name="p_objJudgementConditions"></param>
        /// <returns></returns>
        public long m_lngAddNumberJudgementBatch(string p_strBlockID, clsJudgementConditionVO[] p_objJudgementConditions)
        {
            // The whole array goes to the service in a single call, so the caller gets one result
            // for the whole batch. This layer does not loop or report per-item outcomes, and a
            // null or empty array is forwarded unchanged.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // Because the batch is one call, a failure before or during the call leaves no way
                // here to tell which items, if any, were stored. The return is 0 either way.
                lngRes = proxy.m_lngAddNumberJudgementBatch(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strBlockID, p_objJudgementConditions);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 更新判断条件
        /// </summary>
        /// <param name="p_objJudgementCondition"></param>
        /// <returns></returns>
        public long m_lngUpdateNumberJudgement(string p_strBlockID, clsJudgementConditionVO p_objJudgementCondition)
        {
            // The block ID and the whole condition object are sent together. Which fields pick the
            // row to update is left to the service.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                lngRes = proxy.m_lngUpdateNumberJudgement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strBlockID, p_objJudgementCondition);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除判断条件
        /// </summary>
        /// <param name="p_objJudgementCondition"></param>
        /// <returns></returns>
        public long m_lngDeleteNumberJudgement(string p_strBlockID, clsJudgementConditionVO p_objJudgementCondition)
        {
            // Delete takes the full condition object, not an ID. Callers must therefore keep the
            // object they loaded and not just its key.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                lngRes = proxy.m_lngDeleteNumberJudgement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strBlockID, p_objJudgementCondition);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        #endregion

        public long m_lngGetTextBlockByBlockID(string p_strBlockID, out clsTextBlockVO p_clsTextBlockVO)
        {
            
            // The out block is cleared first, so a failed call leaves the caller with null rather
            // than an earlier block.
            p_clsTextBlockVO = null;
            long lngRes = 0;
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();

                // The whole block comes back as a single clsTextBlockVO through the out parameter.
                lngRes = proxy.m_lngGetTextBlockByBlockID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strBlockID, out p_clsTextBlockVO);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;

        }

        public long m_lngUpdateTextBlockJudgement(string p_strBlockID,clsTextBlockVO p_objTextBlock)
        {
            // Unlike m_lngUpdateTextBlock, this passes a separate block ID next to the block
            // object. Callers must supply the ID even when the object already holds one.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // The block ID and object go out unchanged. If they name different blocks, this
                // layer does not notice; the service decides which one wins.
                lngRes = proxy.m_lngUpdateTextBlockJudgement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strBlockID, p_objTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 取获得所有模块的接口
        /// </summary>
        /// <param name="p_ArrTextBlock"></param>
        /// <returns></returns>
        public long m_lngGetTextBlockList(out clsTextBlockVO[] p_ArrTextBlock)
        {
            // This overload returns typed objects. The DataTable overload below reaches the same
            // service method name, and the two are told apart only by the type of the out
            // parameter.
            long lngRes = 0;
            p_ArrTextBlock = null;
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();
              
                // The array is handed back as the service returned it: no sorting, filtering or
                // null-to-empty conversion is done here.
                lngRes = proxy.m_lngGetTextBlockList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                  , out p_ArrTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;

        }

        /// <summary>
        /// 常用模块获取，获取table
        /// </summary>
        /// <param name="p_resultDataTable"></param>
        /// <returns></returns>
        public long m_lngGetTextBlockList(out DataTable p_resultDataTable)
        {
            // This returns the same block list as a DataTable, for callers that bind rows
            // directly. On failure the out table stays null.
            long lngRes = 0;
            p_resultDataTable = null;
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();

                // The compiler picks the service overload from the out DataTable argument.
                // Changing that argument's type silently switches which service method is called.
                lngRes = proxy.m_lngGetTextBlockList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , out p_resultDataTable);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;

        }

        public long m_lngAddTextBlock(ref clsTextBlockVO p_ObjTextBlock)
        {
            // The caller's incoming object is never sent. It is passed to the service as out, so
            // the service supplies the block that comes back. If proxy creation fails before the
            // call, the caller's original object is left in place.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // Only the hjalriria ID reaches the service, so whatever the new block contains
                // comes from the service side.
                lngRes = proxy.m_lngAddTextBlock(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , out p_ObjTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        public long m_lngUpdateTextBlock(clsTextBlockVO p_ObjTextBlock)
        {
            // Only the block object is sent, with no separate block ID. The service has to find
            // the row from the object itself.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // The block object goes out as given. Nothing here checks it for null first.
                lngRes = proxy.m_lngUpdateTextBlock(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_ObjTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        public long m_lngDeleteTextBlock(clsTextBlockVO p_ObjTextBlock)
        {
            // Delete takes the full block object, in the same way as m_lngUpdateTextBlock.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // Any judgement conditions or case elements tied to the block are not touched by
                // this layer. Whether they go too is decided by the service.
                lngRes = proxy.m_lngDeleteTextBlock(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_ObjTextBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;

        }


        #region 数据限定接口
        public long m_lngGetTextBlockConditionsListByBlockId( string p_strConstraintBlockId, out  clsBlockConditionsVO[] p_ArrTextBlockCon)
        {
            // Loads the conditions of one block. The parameter named as a constraint block ID is
            // sent in the position where other calls put the block ID.
            long lngRes = 0;
            p_ArrTextBlockCon = null;
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();

                // The out array is filled by the service, and a failure leaves it null because of
                // the clearing above.
                lngRes = proxy.m_lngGetTextBlockConditionsListByBlockId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strConstraintBlockId, out p_ArrTextBlockCon);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;

        }
        #endregion

        #region 病历要素相关接口

        public long m_lngGetCaseElementsByBlockId(string p_strBlockId, out clsCaseElementItemVO[] p_objElementsArr)
        {
            // Case elements of one block come back through the out array, or null if the call
            // fails.
            long lngRes = 0;
            p_objElementsArr = null;
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();

                lngRes = proxy.m_lngGetCaseElementsByBlockId(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strBlockId, out p_objElementsArr);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;

        }
        public long m_lngAddCaseElement(clsCaseElementItemVO p_objCaseElement)
        {
            // Unlike the batch method below, this passes no separate block ID. Anything that ties
            // the element to a block has to travel inside the element object.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // Only the hjalriria ID and the element are sent, and the element is not changed
                // or returned here.
                lngRes = proxy.m_lngAddCaseElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_objCaseElement);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        public long m_lngUpdateCaseElement(clsCaseElementItemVO p_objCaseElement)
        {
            // The element object alone is sent. The service has to identify which element to
            // update from fields inside it.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                lngRes = proxy.m_lngUpdateCaseElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_objCaseElement);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;

        }
        public long m_lngDeleteCaseElement(string p_strCaseElementId)
        {
            // Unlike the text-block and condition deletes, this takes only an ID string, not an
            // object.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // The ID goes out unchanged, and a null or empty ID is not caught here.
                lngRes = proxy.m_lngDeleteCaseElement(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strCaseElementId);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        public long m_lngAddCaseElements(string p_strBlockId, clsCaseElementItemVO[] p_objCaseElementsArr)
        {
            // The batch add passes the block ID separately from the array, so the whole batch is
            // tied to one block in a single call.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // One call covers every element, and the caller gets back one long result for the
                // whole array.
                lngRes = proxy.m_lngAddCaseElements(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , p_strBlockId, p_objCaseElementsArr);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        #endregion



        #region 数据元接口
        public long m_lngGetDataStandards(int intDataType, out clsDataStandardsVO[] p_ArrDataStandards)
        {
            // This overload takes the data type as an int. The overload below takes it as a
            // string, and the argument's type picks which one runs.
            long lngRes = 0;
            p_ArrDataStandards = null;
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                // The service method called is m_lngGeDataStandards, spelled without the t in this
                // wrapper's name, so searches for the service side need that spelling.
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();

                // Here the data type comes before the hjalriria ID, the reverse of the other calls.
                lngRes = proxy.m_lngGeDataStandards(intDataType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , out  p_ArrDataStandards);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Takes no type filter. Every group for the current hjalriria is requested.
        /// </summary>
        public long m_lngGetDataSetVsGroup(out clsDataSetVsGroup[] p_ArrDataStandards)
        {
            long lngRes = 0;
            p_ArrDataStandards = null;
            // The groups are clsDataSetVsGroup objects, even though the out parameter shares its
            // name with the data-standard arrays.
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();

                // Only the hjalriria ID is sent, and the array comes back through out, or stays
                // null on failure.
                lngRes = proxy.m_lngGetDataSetVsGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , out  p_ArrDataStandards);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
        public long m_lngGetDataStandards(string strDataType, out clsDataStandardsVO[] p_ArrDataStandards)
        {
            // This is the string variant of the data-standard lookup. The string is passed as is,
            // and its expected values are set by the service.
            long lngRes = 0;
            p_ArrDataStandards = null;
            Inf_clsTextBlockListSvc proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc>();

                // This uses the same service method name as the int overload, with the data type
                // again placed before the hjalriria ID.
                lngRes = proxy.m_lngGeDataStandards(strDataType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    , out  p_ArrDataStandards);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsTextBlockListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }

        #endregion

        public long m_lngUpdateBlockIsSelect(string p_strIsSelect, string p_BlockID)
        {
            // The selection flag is a string that goes to the service untouched. Which values it
            // accepts is decided by the service, not checked here.
            long lngRes = 0;
            Inf_clsTextBlockListSvc_Modify proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsTextBlockListSvc_Modify>();

                // The block ID goes last here, after the flag. The other block calls pass it right
                // after the hjalriria ID.
                lngRes = proxy.m_lngUpdateBlockIsSelect(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strIsSelect,p_BlockID);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsTextBlockListSvc_Modify)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }
            return lngRes;
        }
    }
}
