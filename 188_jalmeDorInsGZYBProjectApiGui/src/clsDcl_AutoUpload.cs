/*
 * Fetches source data for medical-insurance upload transactions (4201, 4101, 4301, the 35xx group
 * and 4205) from the middle tier, and writes upload status and upload-log records back. Every
 * method follows the same pattern. It creates a fresh proxy through clsServiceProxyFactory, using
 * Inf_clsInsAutoUploadQuery for reads and Inf_clsInsGZYBUpdate for writes, forwards the arguments
 * and returns the long result. If the call throws, the exception is logged through clsLogText and
 * the method returns 0, with its out values left at the defaults set at the start. Many calls also
 * send the hjalriria ID read from clsGlobalValueTool, so that global object must be populated
 * before those calls. The only state kept between calls is a static name-to-code cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// Inherits from clsDomainController_Base. Its methods keep no instance fields, so separate
    /// instances behave the same, apart from sharing the static cache.
    /// </summary>
    public class clsDcl_AutoUpload : clsDomainController_Base
    {
        #region 门诊处方对象 214 4201
        /// <summary>
        /// 获取处方固定字段集合
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        /// <param name="p_begintime">(要上传资料的开始时间) DateTime?类型</param>
        /// <param name="p_endtime">要上传资料的结束时间 DateTime?类型</param>
        public long m_lngGet4201MainRecord(string p_begintime, string p_endtime, out DataTable p_dtResult)
        {
            // The out table is assigned before the try block. C# requires this because the catch
            // path also returns, and it means a failed call hands the caller null rather than an
            // unassigned value.
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                // A new proxy is created on every call and is never reused or cached.
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet4201MainRecord(p_begintime, p_endtime, out p_dtResult);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. lngRes stays 0, so the caller sees only a 0
                // return and a null table, and a 0 returned by the middle tier looks the same.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet4201MainRecord操作异常，" + ex.Message);
            }
            finally
            {
                // Setting the local variable to null only drops this method's reference. The proxy
                // is not closed or disposed here.
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <param name="p_invoice">发票号</param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGet4201FeeDetailByRecipeId(string p_invoice, out DataTable p_dtResult)
        {
            // The invoice number is forwarded as the only key. No time range or hjalriria ID is
            // sent with it.
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet4201FeeDetailByRecipeId(p_invoice, out p_dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet4201FeeDetailByRecipeId操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }
        #endregion

        #region 附加分析获取上传字段

        /// <summary>
        /// 获取4101上传数据
        /// </summary>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        internal long m_lngGet4101MainRecord(string begintime, string endtime, out DataTable dtResult)
        {
            // dtResult starts as null, so when the call throws, the caller receives null together
            // with a 0 return.
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                // Unlike the 4201, 4301 and 35xx queries, this one also sends the current hjalriria
                // ID from global state. If that global object is unset, the resulting exception is
                // caught and logged like any other failure.
                lngRes = ctlMatch.m_lngGet4101MainRecord(begintime,endtime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet4101MainRecord操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }
        
        /// <summary>
        /// 获取收费明细数据
        /// </summary>
        /// <param name="registerid"></param>
        /// <returns></returns>
        public long m_lngGetOrderData(string registerid,out DataTable dtOrders)
        {
            // The register ID is the only filter sent for the charge-detail query, and this query
            // is not scoped by the hjalriria ID.
            dtOrders = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGetOrderData(registerid, out dtOrders);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGetOrderData操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        #endregion

        #region 住院结算 213 4301
        /// <summary>
        /// 获取住院数据集合
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGet4301MainRecord(string p_begintime, string p_endtime,
            out DataTable p_dtResult)
        {
            // The 4301 main query sends only the begin and end strings. They are forwarded as
            // strings, and no date parsing happens here.
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet4301MainRecord(p_begintime, p_endtime, out p_dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet4301MainRecord操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取住院上传数据
        /// </summary>
        /// <param name="caseid"></param>
        /// <param name="recipeid"></param>
        /// <param name="dtCase"></param>
        /// <returns></returns>
        internal long m_lngGet4301Detail(string caseid, string recipeid, out DataTable dtCase,out DataTable dtDise,out DataTable dtFeeDetails)
        {
            // All three out tables are reset to null up front. When an exception occurs, none of
            // them carries data, even if the remote side filled some before failing.
            dtCase     = null;
            dtDise     = null;
            dtFeeDetails = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                // The case ID and recipe ID are sent in that order, and the case, diagnosis and
                // fee-detail tables come back through the three out parameters.
                lngRes = ctlMatch.m_lngGet4301Detail(caseid, recipeid, out dtCase,out dtDise,out dtFeeDetails);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet4301Detail操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }
        #endregion

        #region 商保结算相关

        /// <summary>
        /// The six 35xx queries are identical apart from the remote method they call. Each sends
        /// only the begin and end strings, with no hjalriria ID.
        /// </summary>
        internal long m_lngGet3501Data(string begintime, string endtime, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet3501Data(begintime, endtime, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet3501Data操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern as m_lngGet3501Data, calling the remote 3507 query.
        /// </summary>
        internal long m_lngGet3507Data(string begintime, string endtime, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet3507Data(begintime, endtime, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet3507Data操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern, calling the remote 3505 query.
        /// </summary>
        internal long m_lngGet3505Data(string begintime, string endtime, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet3505Data(begintime, endtime, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet3505Data操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern, calling the remote 3506 query.
        /// </summary>
        internal long m_lngGet3506Data(string begintime, string endtime, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet3506Data(begintime, endtime, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet3506Data操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern, calling the remote 3503 query.
        /// </summary>
        internal long m_lngGet3503Data(string begintime, string endtime, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet3503Data(begintime, endtime, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet3503Data操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern, calling the remote 3504 query. As with the others, a logged exception
        /// shows up to the caller as a 0 return and a null table.
        /// </summary>
        internal long m_lngGet3504Data(string begintime, string endtime, out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet3504Data(begintime, endtime, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGet3504Data操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// Writes upload status and returns no data. A 0 return covers both a middle-tier result of
        /// 0 and a caught exception. The hjalriria ID is appended from global state after the
        /// caller's arguments.
        /// </summary>
        internal long m_lngSaveUploadStatus4101(string selt_id, string mdtrt_id, string uploadStatus,string setl_list_id,string errmsg)
        {
            long lngRes = 0;
            Inf_clsInsGZYBUpdate ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // All five leading arguments are strings, passed in the same order as this
                // method's parameters. Reordering them would still compile but would write values
                // to the wrong fields.
                lngRes = ctlMatch.m_lngSaveUploadStatus4101(selt_id, mdtrt_id, uploadStatus, setl_list_id, errmsg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_GZYBProvince_Update.m_lngSaveUploadStatus4101操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病患数据
        /// </summary>
        /// <param name="p_begintime"></param>
        /// <param name="p_endtime"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetAllSubPayRecords_AllData(string p_begintime, string p_endtime, string p_mzzy, string p_uploadstatus, string p_cardNo, string p_IdCard, out DataTable p_dtResult)
        {
            // The filters are not checked here. An empty card number or ID card string is sent to
            // the middle tier as it is.
            p_dtResult = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                // Filters are forwarded in this order, and blank filters are passed as they are.
                // The hjalriria ID goes after them and before the out table.
                lngRes = ctlMatch.m_lngGetAllSubPayRecords_AllData(p_begintime, p_endtime, p_mzzy,
                    p_uploadstatus, p_cardNo, p_IdCard,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                // The log text names m_lngGetAllSubPayRecords, not the _AllData method that was
                // actually called, so search for both names when tracing failures.
                objLogger.LogError("连接中间件Inf_clsInsAutoUploadQuery.m_lngGetAllSubPayRecords操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        #endregion
        
        #region 上传 诊断操作  获取数据

        /// <summary>
        /// 获取病种数据
        /// </summary>
        /// <param name="p_recipeId"></param>
        /// <param name="p_dtMain"></param>
        /// <param name="p_dtDiagnose"></param>
        /// <param name="p_dtFee"></param>
        /// <returns></returns>
        public long m_lngGet4205DetailByRecipeId(string p_recipeId, out DataTable p_dtMain, out DataTable p_dtDiagnose,
            out DataTable p_dtFee)
        {
            // The main, diagnosis and fee tables are all reset to null before the call.
            p_dtMain = null;
            p_dtDiagnose = null;
            p_dtFee = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                // The hjalriria ID goes between the recipe ID and the three out tables. Each table
                // is null after a failure.
                lngRes = ctlMatch.m_lngGet4205DetailByRecipeId(p_recipeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtMain, out p_dtDiagnose, out p_dtFee);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_GDYBAutoUpload_Query.m_lngGet4205DetailByRecipeId操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }
        #endregion

        #region InsUploadLog保存

        /// <summary>
        /// The log entry is sent with the current hjalriria ID. If saving fails, the only trace is a
        /// 0 return and a line in the local error log.
        /// </summary>
        internal long m_lngSaveUploadLog(InsUploadLog_Vo log)
        {
            long lngRes = 0;
            Inf_clsInsGZYBUpdate ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsGZYBUpdate>();
                // The log object is passed through unchanged. This method neither reads nor
                // validates its fields.
                lngRes = ctlMatch.m_lngSaveUploadLog(log, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_GZYBProjectApi_Update.m_lngSaveUploadLog操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        #endregion

        #region 4201 门诊特殊病2.05
        /// <summary>
        /// 每次就诊病种疾病（诊断）信息（2.206）4201
        /// </summary>
        /// <param name="p_registerId"></param>
        /// <param name="p_dtMain"></param>
        /// <param name="p_dtDiagnose"></param>
        /// <param name="p_dtFee"></param>
        /// <returns></returns>
        public long m_lngGet4201ADetailByRecipeId(string p_registerId, out DataTable p_dtMain, out DataTable p_dtDiagnose,
         out DataTable p_dtFee)
        {
            // The register ID passed in is forwarded to the remote ByRegisterId query, with the
            // hjalriria ID placed after it.
            p_dtMain = null;
            p_dtDiagnose = null;
            p_dtFee = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGet4201ADetailByRegisterId(p_registerId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtMain, out p_dtDiagnose, out p_dtFee);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_GDYBAutoUpload_Query.m_lngGet4201ADetailByRegisterId操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;

        }
        #endregion

        #region 特检特治 重症监护 捆绑支付

        /// <summary>
        /// 获取广东上传病种版本
        /// </summary>
        /// <param name="p_strICDCode"></param>
        /// <param name="p_strYbCode"></param>
        /// <param name="p_strYbName"></param>
        /// <returns></returns>
        public long m_lngGetIcdYBVersion(string p_strICDCode,out string p_strYbCode,out string p_strYbName)
        {
            // The code and name start as empty strings rather than null. After a failure the
            // caller gets "" for both, together with a 0 return.
            p_strYbCode = "";
            p_strYbName = "";
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                // The ICD code is sent with the hjalriria ID, and the insurance code and name come
                // back through the two out strings.
                lngRes = ctlMatch.m_lngGetIcdYBVersion(p_strICDCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strYbCode,out p_strYbName);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_AutoUpload_Query.m_lngGetIcdYBVersion操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        #region 深圳重症监护

        /// <summary>
        /// 感控数据
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="dtBlock"></param>
        /// <returns></returns>
        public long m_lngBlockDataByCaseId(string caseId,string regisetrId, out DataTable dtBlock)
        {
            // dtBlock is null on failure. The call is scoped by both the case ID and the register
            // ID.
            dtBlock = null;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                // Both the case ID and the register ID are sent, and the query is scoped to the
                // current hjalriria.
                lngRes = ctlMatch.m_lngBlockDataByCaseId(caseId, regisetrId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtBlock);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_AutoUpload_Query.m_lngBlockDataByCaseId操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取入院时间
        /// </summary>
        /// <param name="regisetrId"></param>
        /// <param name="datInHspDate"></param>
        /// <returns></returns>
        public long m_lngGetInHspDateByRegId(string regisetrId, out DateTime datInHspDate)
        {
            // The admission date defaults to the current time. After a logged exception, the
            // caller gets a 0 return together with a date that looks valid, so the return value
            // has to be checked before the date is used.
            datInHspDate = DateTime.Now;
            long lngRes = 0;
            Inf_clsInsAutoUploadQuery ctlMatch = null;
            try
            {
                ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                lngRes = ctlMatch.m_lngGetInHspDateByRegId(regisetrId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out datInHspDate);
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_AutoUpload_Query.m_lngGetInHspDateByRegId操作异常，" + ex.Message);
            }
            finally
            {
                if (ctlMatch != null) { ctlMatch = null; }
            }
            return lngRes;
        }
        #endregion

        #region 22年新增 (住院专科2.08需UI转换)

        // 民族，国籍转换，缓存
        static Dictionary<string, string> dicNationalCode = new Dictionary<string, string>();
        
        /// <summary>
        /// Looks up the code for an ethnicity or nationality name, using a static cache shared by
        /// all instances for the life of the process. Entries are keyed by the name alone. For
        /// example, the first call with "汉族" queries the middle tier and caches a non-blank result,
        /// and later calls with the same name return it without any remote call.
        /// </summary>
        public string m_lngGetEmpNationalCode(string nationalname)
        {
            // A null, empty or whitespace name returns "" at once, without a remote call or a
            // cache entry.
            if (string.IsNullOrWhiteSpace(nationalname))
                return string.Empty;
            else if (dicNationalCode.Keys.Contains(nationalname))
                return dicNationalCode[nationalname];
            else
            {
                long lngRes = 0;
                string strCode = string.Empty;
                Inf_clsInsAutoUploadQuery ctlMatch = null;
                try
                {
                    ctlMatch = clsServiceProxyFactory.Create<Inf_clsInsAutoUploadQuery>();
                    lngRes = ctlMatch.m_lngGetEmpNationalCode(nationalname, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strCode);
                }
                catch (Exception ex)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError("连接中间件clsSvc_AutoUpload_Query.m_lngGetEmpNationalCode操作异常，" + ex.Message);
                }
                finally
                {
                    if (ctlMatch != null) { ctlMatch = null; }
                }
                // Only a non-blank code is cached. A blank result, including one left by a caught
                // exception, returns the original name unchanged and is not cached, so the next
                // call with that name queries the middle tier again.
                if (!string.IsNullOrWhiteSpace(strCode))
                {
                    dicNationalCode.Add(nationalname, strCode);
                    return strCode;
                }
                else
                    return nationalname;
            }
        }

        #endregion
        #endregion

    }
}
