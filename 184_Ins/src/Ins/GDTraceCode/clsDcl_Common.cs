/*
 * Forwards trace-code, medical-insurance configuration and in/out-storage requests from the client
 * to remote service proxies: InfSvc_Query for reads and InfSvc_Update for writes. Every method
 * follows the same path. It creates a fresh proxy through clsServiceProxyFactory.Create, calls the
 * proxy method of the same name with the caller's arguments plus the hjalriria ID read from
 * clsGlobalValueTool.m_OblGlobalHjalriria, and returns the proxy's long result. Any exception is
 * logged through clsLogText and not rethrown, so a failed call reaches the caller as a return
 * value of 0. The methods share no fields and need no call order among themselves; the only shared
 * state is the global hjalriria object, which each call reads afresh.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace Ins.GDTraceCode
{
    /// <summary>
    /// clsDcl_Common 的摘要说明
    /// </summary>
    public class clsDcl_Common : clsDomainController_Base
    {
        #region [ 通用查询 ]
        /// <summary>
        /// 获取医保维护表中基础/服务设施编码
        /// </summary>
        /// <param name="p_strTypes"></param>
        /// <param name="p_dtConfig"></param>
        /// <returns></returns>
        public long m_lngGetYBConfig(string p_strTypes, out DataTable p_dtConfig)
        {
            // The out table is assigned before the try because C# requires every out parameter to
            // be set on all paths, including the one that ends in the catch block.
            p_dtConfig = null;
            // The result starts at 0, so the catch path returns 0; a caller cannot tell a thrown
            // exception apart from a service that itself returned 0.
            long lngRes = 0;
            InfSvc_Query sqlTextSvc = null;
            try
            {
                // A new proxy is created on every call and is never kept in a field, so no
                // connection state carries over between calls to this class.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Query>();
                // The hjalriria ID is read from global state at call time, so it must be set before
                // any method here runs. If m_OblGlobalHjalriria is null, the resulting
                // NullReferenceException lands in the catch below and 0 is returned.
                lngRes = sqlTextSvc.m_lngGetYBConfig(p_strTypes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtConfig);
            }
            catch (Exception ex)
            {
                // A new logger is built for each failure; the exception is swallowed here, and the
                // caller only sees the return value.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Query.m_lngGetYBConfig操作异常，" + ex.Message);
            }
            finally
            {
                // The finally block only drops the local reference; the proxy is not closed or
                // disposed in this method.
                if (sqlTextSvc != null)
                {
                    sqlTextSvc = null;
                }
            }
            // The value returned is whatever the proxy returned, or 0 if the call threw before
            // assigning it.
            return lngRes;
        }
        #endregion

        #region [ 药品赋码与解码 ]
        /// <summary>
        /// 查询药品信息和对应的赋码信息
        /// </summary>
        /// <param name="p_strCodePre7">药品匹配编码</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngQueryTraceCodeDic(string p_strCodePre7, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // As in the other query methods, the out table is cleared first so the catch path
            // leaves the caller holding a null table rather than an unassigned one.
            p_dtbResult = null;
            InfSvc_Query sqlTextSvc = null;
            try
            {
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Query>();
                // The match code is forwarded unchanged with no length or null check, so any
                // validation of the seven-character prefix happens only in the service, if at all.
                lngRes = sqlTextSvc.m_lngQueryTraceCodeDic(p_strCodePre7, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Unlike the other methods in this class, this one logs ex.ToString(), so its log
                // entry includes the stack trace and not just the message.
                objLog.LogError("连接中间件InfSvc_Query.m_lngQueryTraceCodeDic操作异常，" + ex.ToString());
            }
            finally
            {
                if (sqlTextSvc != null) sqlTextSvc = null;
            }
            return lngRes;
        }
        #endregion

        #region [ 药品赋码 ]
        /// <summary>
        /// 保存指尖码销售记录
        /// </summary>
        /// <param name="p_datSource"></param>
        /// <param name="p_isRefund">是否是退药</param>
        /// <returns></returns>
        public long m_lngAddZSMSale(DataTable p_datSource,bool p_isRefund)
        {
            // Write methods have no out table, so the long result is the only thing the caller
            // gets back.
            long lngRes = 0;
            InfSvc_Update sqlTextSvc = null;
            try
            {
                // This method and the other write methods use the update proxy, while the lookups
                // use the query proxy; both come from the same factory.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Update>();
                // Sales and refunds go through this one call; the flag is passed through
                // unchanged, and the table's rows are not inspected or filtered here.
                lngRes = sqlTextSvc.m_lngAddZSMSale(p_datSource,p_isRefund, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The logged method name ends in a trailing 2, so search the log for that exact
                // text when tracing failures of this method.
                objLog.LogError("连接中间件InfSvc_Update.m_lngAddZSMSale2操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存指尖码数据字典记录
        /// </summary>
        /// <param name="p_datSource"></param>
        /// <returns></returns>
        internal long m_lngUpdateZSMDic(DataTable p_datSource)
        {
            // The method is internal, so only code in the same assembly can save dictionary
            // records through it.
            long lngRes = 0;
            InfSvc_Update sqlTextSvc = null;
            try
            {
                // The dictionary table is handed over without any check on null, empty or row
                // state in this method.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Update>();
                // The whole table is sent in one call, with the hjalriria ID added as the last
                // argument.
                lngRes = sqlTextSvc.m_lngUpdateZSMDic(p_datSource, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Update.m_lngUpdateZSMDic操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新指尖码上传状态
        /// </summary>
        /// <param name="p_datSource"></param>
        /// <returns></returns>
        internal long m_lngUpdateZSMUploadState(DataTable p_datSource)
        {
            // A return of 0 here means either that the service reported 0 or that the call threw
            // and was logged.
            long lngRes = 0;
            InfSvc_Update sqlTextSvc = null;
            try
            {
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Update>();
                // All rows of the table are sent as they are; this method does not pick out rows
                // by their current upload state before forwarding them.
                lngRes = sqlTextSvc.m_lngUpdateZSMUploadState(p_datSource, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Update.m_lngUpdateZSMUploadState操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新指尖码出入库上传状态
        /// </summary>
        /// <param name="p_datSource"></param>
        /// <returns></returns>
        internal long m_lngUpdateZSMInOutStorageUploadState(DataTable p_datSource)
        {
            // This is the in/out-storage counterpart of m_lngUpdateZSMUploadState and follows the
            // same create, call, log and return sequence.
            long lngRes = 0;
            InfSvc_Update sqlTextSvc = null;
            try
            {
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Update>();
                // The table goes to the service as one argument, with the hjalriria ID after it,
                // the same order as the sale upload-state update.
                lngRes = sqlTextSvc.m_lngUpdateZSMInOutStorageUploadState(p_datSource, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Update.m_lngUpdateZSMInOutStorageUploadState操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 获取3505指尖码销售上传数据
        /// </summary>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <param name="p_intUploadState"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        internal long m_lngGet3505Data_ForZSM(string begintime, string endtime, int p_intUploadState, out DataTable dtResult)
        {
            // Both time bounds arrive as strings and are not parsed or checked here, so their
            // format must already match what the service expects.
            dtResult = null;
            long lngRes = 0;
            InfSvc_Query sqlTextSvc = null;
            try
            {
                // The upload-state filter is an int that is passed through unchanged; which values
                // are valid is not decided in this method.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Query>();
                // Here the hjalriria ID comes after the out table, while in m_lngGetYBConfig it
                // comes before it. Argument order follows each proxy method's own signature, not a
                // common pattern.
                lngRes = sqlTextSvc.m_lngGet3505Data_ForZSM(begintime,endtime,p_intUploadState,out dtResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Query.m_lngGet3505Data_ForZSM操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据处方获取码信息
        /// </summary>
        /// <param name="p_lstOutpatrecipeID"></param>
        /// <param name="p_isRefund"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetSaleTraceCode(List<string> p_lstOutpatrecipeID, bool p_isRefund, out DataTable p_dtResult)
        {
            // The recipe ID list is not checked for null or emptiness here, so those cases are
            // left to the service.
            p_dtResult = null;
            long lngRes = 0;
            InfSvc_Query sqlTextSvc = null;
            try
            {
                // The query proxy is used here even though the flag concerns refunds, because this
                // method only reads codes.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Query>();
                // The hjalriria ID sits between the recipe list and the refund flag here, so keep
                // this order if the signature changes.
                lngRes = sqlTextSvc.m_lngGetSaleTraceCode(p_lstOutpatrecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_isRefund, out p_dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Query.m_lngGetSaleTraceCode操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取出入库指尖码信息
        /// </summary>
        /// <param name="p_strMedID"></param>
        /// <param name="p_strOPType"></param>
        /// <param name="strSeriesID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetInOutStorageTraceCode(string p_strMedID, string p_strOPType, string strSeriesID,out DataTable p_dtResult)
        {
            // The three identifying strings are forwarded unchanged, so an empty or null series ID
            // reaches the service as is.
            p_dtResult = null;
            long lngRes = 0;
            InfSvc_Query sqlTextSvc = null;
            try
            {
                // This read pairs with m_lngInsertInOutStorageTraceCode, which takes the same
                // medicine ID, operation type and series ID when saving.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Query>();
                // The medicine ID, operation type and series ID are passed as given, followed by
                // the hjalriria ID and then the out table.
                lngRes = sqlTextSvc.m_lngGetInOutStorageTraceCode(p_strMedID, p_strOPType, strSeriesID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Query.m_lngGetInOutStorageTraceCode操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取药品信息
        /// </summary>
        /// <param name="lstMedID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetMedBaseInfo(List<string> lstMedID,out DataTable dtResult)
        {
            // The medicine ID list is forwarded without removing duplicates or checking for null.
            dtResult = null;
            long lngRes = 0;
            InfSvc_Query sqlTextSvc = null;
            try
            {
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Query>();
                // Like the 3505 query, this call places the hjalriria ID after the out table.
                lngRes = sqlTextSvc.m_lngGetMedBaseInfo(lstMedID,out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Query.m_lngGetMedBaseInfo操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取有效的指尖码
        /// </summary>
        public long m_lngGetUsedCodeCount(List<string> lstCode, out DataTable dtResult)
        {
            // The out table starts as null, so the caller should check it for null before reading
            // rows when the return value is 0.
            dtResult = null;
            long lngRes = 0;
            InfSvc_Query sqlTextSvc = null;
            try
            {
                // Despite the count wording in the method name, the result comes back as a table,
                // and its shape is decided by the service.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Query>();
                // The code list is passed to the service as is, with the hjalriria ID after the out
                // table.
                lngRes = sqlTextSvc.m_lngGetUsedCodeCount(lstCode, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Query.m_lngGetUsedCodeCount操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 入库时保存出入库指尖码数据
        /// </summary>
        internal long m_lngInsertInOutStorageTraceCode(string p_strMedID, string p_strOPType, string strSeriesID, List<string> p_lstTraceCode)
        {
            // On any exception the method returns 0 and writes nothing further; it does not retry
            // the call or roll anything back.
            long lngRes = 0;
            InfSvc_Update sqlTextSvc = null;
            try
            {
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Update>();
                // The whole trace-code list is sent in one call rather than looped over here, so
                // duplicate or empty codes in the list reach the service unchanged.
                lngRes = sqlTextSvc.m_lngInsertInOutStorageTraceCode(p_strMedID, p_strOPType, strSeriesID, p_lstTraceCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Update.m_lngInsertInOutStorageTraceCode操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 出库时保存出入库指尖码数据
        /// </summary>
        /// <param name="p_strInStorageBillID"></param>
        /// <returns></returns>
        internal long m_lngInsertOutTraceCodeByInStorage(string p_strInStorageBillID)
        {
            // Only the in-storage bill ID is supplied by the caller; the trace codes to record are
            // not passed from this side.
            long lngRes = 0;
            InfSvc_Update sqlTextSvc = null;
            try
            {
                // As with the other write methods, the failure path returns 0, and any change the
                // service made before it failed is not undone here.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Update>();
                // Only the in-storage bill ID and the hjalriria ID are sent to the service.
                lngRes = sqlTextSvc.m_lngInsertOutTraceCodeByInStorage(p_strInStorageBillID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Update.m_lngInsertOutTraceCodeByInStorage操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 报失保存时将出库指尖码的操作流水ID更新为退药的出库单ID
        /// </summary>
        /// <param name="p_strOutStorageBillID"></param>
        /// <returns></returns>
        internal long m_lngUpdateOutSeriesidWhenSave(string p_strOutStorageBillID)
        {
            // The bill ID is passed as a string with no check for null or emptiness in this
            // method.
            long lngRes = 0;
            InfSvc_Update sqlTextSvc = null;
            try
            {
                // The update proxy is used because this call changes stored trace-code records
                // rather than reading them.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Update>();
                // Only the out-storage bill ID and the hjalriria ID are sent to the service.
                lngRes = sqlTextSvc.m_lngUpdateOutSeriesidWhenSave(p_strOutStorageBillID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件InfSvc_Update.m_lngUpdateOutSeriesidWhenSave操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取3501发药指尖码上传数据
        /// </summary>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <param name="p_intUploadState"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        internal long m_lngGet3501Data_ForZSM(string begintime, string endtime, int p_intUploadState, out DataTable dtResult)
        {
            // This method shares its parameter list and out table handling with the 3502 and 3505
            // upload-data queries.
            dtResult = null;
            long lngRes = 0;
            InfSvc_Query sqlTextSvc = null;
            try
            {
                // A fresh query proxy is created for this call alone, as in every other method
                // here.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Query>();
                // The argument order matches m_lngGet3505Data_ForZSM: time range, upload state,
                // out table, then hjalriria ID.
                lngRes = sqlTextSvc.m_lngGet3501Data_ForZSM(begintime, endtime, p_intUploadState, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The log text names the proxy method, so the 3501, 3502 and 3505 upload queries
                // can be told apart in the log.
                objLog.LogError("连接中间件InfSvc_Query.m_lngGet3501Data_ForZSM操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取3502入库指尖码上传数据
        /// </summary>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <param name="p_intUploadState"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        internal long m_lngGet3502Data_ForZSM(string begintime, string endtime, int p_intUploadState, out DataTable dtResult)
        {
            // The out table is null on the failure path, so callers should check it for null
            // before reading rows when the return value is 0.
            dtResult = null;
            long lngRes = 0;
            InfSvc_Query sqlTextSvc = null;
            try
            {
                // The time-range strings and state value go through unchanged; no defaulting of an
                // empty range happens in this method.
                sqlTextSvc = clsServiceProxyFactory.Create<InfSvc_Query>();
                // The argument order matches the 3501 and 3505 queries, with the hjalriria ID last.
                lngRes = sqlTextSvc.m_lngGet3502Data_ForZSM(begintime, endtime, p_intUploadState, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Only ex.Message is logged here, so the stack trace of a failure in this query is
                // not kept.
                objLog.LogError("连接中间件InfSvc_Query.m_lngGet3502Data_ForZSM操作异常，" + ex.Message);
            }
            finally
            {
                if (sqlTextSvc != null)
                    sqlTextSvc = null;
            }
            // The service's result is returned unchanged, with 0 on the failure path as in every
            // other method of the class.
            return lngRes;
        }
        #endregion
    }
}
