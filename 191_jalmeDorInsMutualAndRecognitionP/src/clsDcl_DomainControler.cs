/*-----------------------------------------------------
 * 功能说明
 * 实现与中间件接口调用的封装。
 * ---------------------------------------------------*/




using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ins.MutualAndRecognition.PacsRis;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.MutualAndRecognition;


namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui
{
    /// <summary>
    /// Client-side controller for the PacsRis middleware. Every public method follows one pattern:
    /// create a fresh service proxy, forward the arguments plus the current hjalriria ID, log and
    /// swallow any exception, and return the service's result code.
    /// </summary>
    public class clsDcl_DomainControler : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region Enum define
        #endregion

        #region 成员变量


        #endregion

        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public clsDcl_DomainControler() : base() { }
        #endregion
        #region Public method

        #region Method about query

        /// <summary>
        /// 单个exam影像报告查询
        /// </summary>
        /// <param name="p_strOrderID">医嘱ID</param>
        /// <param name="p_dtbResult">输出，报告数据</param>
        /// <returns>返回中间件调用结果</returns>
        public long m_lngGetAPacsReport(string p_strOrderID, out DataTable p_dtbResult)
        {
            // The result code starts at 0 and is only replaced by the service's return value, so
            // any exception thrown before or during the service call leaves the caller holding 0.
            long lngRes = 0;
            // The out table is assigned before anything can fail, so callers get a non-null
            // DataTable even when the proxy cannot be created. On a completed call, the service's
            // out argument overwrites it, so whatever table the service hands back is what the
            // caller sees.
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                // A new proxy is obtained on every call and none is kept in a field. The
                // controller therefore carries no connection state between calls, and its methods
                // can be called in any order.
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // The hjalriria ID is read from global state at call time rather than taken as a
                // parameter, so every result is limited to the hjalriria currently set in
                // clsGlobalValueTool. If that global object is not set, the resulting exception is
                // caught below and the method returns 0.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetAPacsReport(p_strOrderID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // A logger is created per failure. The logged text names the service method and
                // then the exception message, so each log entry can be matched to the call that
                // failed.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetAPacsReport)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            // Callers should check this code and not only the table. If proxy creation failed, the
            // table is still the empty one assigned at the start, which looks the same as a query
            // that found no rows.
            return lngRes;
        }

        /// <summary>
        ///查询影像报告汇总
        /// </summary>
        /// <param name="p_dtmStartDate">开始日期</param>
        /// <param name="p_dtmEndDate">结束日期</param>
        /// <param name="p_dtbResult">输出，影像报告汇总数据</param>
        /// <returns>返回中间件调用结果</returns>
        public long m_lngGetPacsReports(DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // The same pattern as the single-report lookup holds here: the caller gets 0 and this
            // empty table unless the service call completes.
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // Both dates are forwarded exactly as given, time of day included. Nothing here
                // checks that the start is not after the end, and how the range bounds are applied
                // is left entirely to the service.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetPacsReports(p_dtmStartDate, p_dtmEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetPacsReports)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病人信息
        /// </summary>
        /// <param name="p_strPatientID">患者ID</param>
        /// <param name="p_dtResult">输出，患者信息</param>
        /// <returns>返回中间件调用结果</returns>
        public long m_lngGetPatientInfo(string p_strPatientID, out DataTable p_dtResult)
        {
            long lngRes = 0;
            // The out parameter here is named p_dtResult, not p_dtbResult, but it follows the same
            // rule: it gets an empty table before the try block.
            p_dtResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // The patient ID is passed on unchanged. An empty or null ID reaches the service
                // as it is, because this method does no checking of its own.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetPatientInfo(p_strPatientID, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetPatientInfo)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Forwards p_strCategory and p_strPatientID to the service method of the same name, scoped
        /// to the current hjalriria. On exception it returns 0, and the table is empty if the proxy
        /// could not be created.
        /// </summary>
        public long m_lngGetPacsDicomSerials(string p_strCategory, string p_strPatientID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // The arguments go as category, patient ID, out table, then hjalriria ID. Both
                // leading parameters are strings, so swapping them would still compile and would
                // quietly query with the wrong values.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetPacsDicomSerials(p_strCategory,p_strPatientID, out p_dtbResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetPacsDicomSerials)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Forwards a patient ID and a report ID to the service method of the same name, scoped to
        /// the current hjalriria. The failure rules match the other queries: 0 on exception, and an
        /// empty table if the proxy could not be created.
        /// </summary>
        public long m_lngGetReportDicoms(string p_strPatientID,string p_strReportID ,out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // Patient ID is sent before report ID. Since both are plain strings, this order
                // has to stay in step with the service signature; a reversed call would compile
                // without complaint.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetReportDicoms(p_strPatientID,p_strReportID, out p_dtbResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetReportDicoms)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        ///获取检查机器
        /// </summary>
        /// <param name="p_dtbResult">输出，检查机器数据</param>
        /// <returns>返回中间件调用结果</returns>
        public long m_lngGetPacsMachine(out DataTable p_dtbResult)
        {
            // The caller supplies no filter at all. Two calls can therefore differ only if the
            // hjalriria held in global state, or the service's own data, changes between them.
            long lngRes = 0;
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // The hjalriria ID is the only filter sent, so the result covers every machine the
                // service returns for the current hjalriria.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetPacsMachine(out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetPacsMachine)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        ///获取医嘱对应的检查项目信息
        /// </summary>
        /// <param name="p_strOrderID">医嘱id</param>
        /// <param name="p_strPatientID">病人id</param>
        /// <param name="p_dtbResult">输出，检查项目信息</param>
        /// <returns>返回中间件调用结果</returns>
        public long m_lngGetOrderDicInfo(string p_strOrderID, string p_strPatientID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // Order ID comes before patient ID both in this method's parameters and in the
                // forwarded call, followed by the out table and the hjalriria ID.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetOrderDicInfo(p_strOrderID, p_strPatientID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetOrderDicInfo)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查项目
        /// </summary>
        /// <param name="p_strOrderdicid">医嘱id</param>
        /// <param name="p_dtbResult">输出，检查项目数据</param>
        /// <returns>返回中间件调用结果</returns>
        public long m_lngGetItemRelation(string p_strOrderdicid, out DataTable p_dtbResult)
        {
            // Only one caller key, p_strOrderdicid, is taken. That key and the hjalriria ID make
            // up the whole query sent to the service.
            long lngRes = 0;
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetItemRelation(p_strOrderdicid, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetItemRelation)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取已经上传的pacs记录
        /// </summary>
        /// <param name="p_strApplyID">申请ID</param>
        /// <param name="p_dtbResult">输出， 已经上传的pacs记录</param>
        /// <returns>返回中间件调用结果</returns>
        public long m_lngGetUploadedPaceRecord(string p_strApplyID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // p_strApplyID is the only caller-supplied key here. The save and delete upload
                // methods further down also take an application ID, as their third argument.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetUploadedPaceRecord(p_strApplyID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetUploadedPaceRecord)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up one report by p_strReportID, scoped to the current hjalriria. Exceptions are
        /// logged and reported only as a return of 0.
        /// </summary>
        public long m_lngGetARisReport(string p_strReportID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            // As in the other queries, this empty table is what the caller keeps if the proxy
            // cannot be created. A return of 0 then comes with no rows.
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // The report ID is forwarded untouched, and the hjalriria ID is again read from
                // clsGlobalValueTool at the moment of the call rather than when the controller was
                // built.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetARisReport(p_strReportID, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetARisReport)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns RIS reports for a date range. It matches m_lngGetPacsReports in arguments, out
        /// table and failure rules, and differs only in the service method it forwards to.
        /// </summary>
        public long m_lngGetRisReports(DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = new DataTable();

            Inf_clsInMutualAndRecognitionPacsRis_Query objInf_clsInMutualAndRecognitionPacsRis_Query = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Query = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Query>();

                // The dates pass through unchanged, as in m_lngGetPacsReports, so any range
                // checking or date truncation happens on the service side.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Query.m_lngGetRisReports(p_dtmStartDate, p_dtmEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(clsInMutualAndRecognitionPacsRis_Query.m_lngGetRisReports)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Query != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Query = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region Method about  update 

        /// <summary>
        /// Saves upload information keyed by p_strJCH, p_strJCJLID and p_strAppID through the
        /// update service. Along with the keys, it sends the current employee's ID and last name
        /// and the hjalriria ID, all read from clsGlobalValueTool at call time.
        /// </summary>
        public long m_lngSavePacsUploadInfo(string p_strJCH, string p_strJCJLID,string p_strAppID)
        {
            // With no out table here, the return code is the caller's only sign of the outcome. It
            // stays 0 when an exception is caught.
            long lngRes = 0;

            Inf_clsInMutualAndRecognitionPacsRis_Update objInf_clsInMutualAndRecognitionPacsRis_Update = null;

            try
            {
                // Update calls go through a separate proxy interface from the queries. That proxy
                // is created fresh here, just as in the query methods.
                objInf_clsInMutualAndRecognitionPacsRis_Update = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Update>();

                // The arguments are evaluated after the proxy is created but before the service is
                // invoked. If the global employee or hjalriria object is missing, the
                // NullReferenceException is raised here and caught below, the service never
                // receives the save, and 0 is returned.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Update.m_lngSavePacsUploadInfo(p_strJCH, p_strJCJLID,p_strAppID, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // Unlike the query methods, the update methods log the interface name rather than
                // the service class name, so log searches for update failures need this prefix.
                objLog.LogError("Inf_clsInMutualAndRecognitionPacsRis_Update.m_lngSavePacsUploadInfo操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Update != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Update = null;
                }
            }
            // The service's code is handed back as is; this method does not map or interpret its
            // value.
            return lngRes;
        }

        /// <summary>
        /// Takes the same three keys as m_lngSavePacsUploadInfo, in the same order, so a caller
        /// removing a saved entry can pass the same values back.
        /// </summary>
        public long m_lngDeletePacsUploadInfo(string p_strJCH, string p_strJCJLID, string p_strAppID)
        {
            long lngRes = 0;

            Inf_clsInMutualAndRecognitionPacsRis_Update objInf_clsInMutualAndRecognitionPacsRis_Update = null;

            try
            {
                // The proxy creation and the global lookups behave as in the save method. A
                // missing hjalriria object stops the call before the service runs and yields 0.
                objInf_clsInMutualAndRecognitionPacsRis_Update = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Update>();

                // Unlike the two save methods, no employee details are sent here, only the three
                // keys and the hjalriria ID.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Update.m_lngDeletePacsUploadInfo(p_strJCH, p_strJCJLID, p_strAppID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The log entry names the update interface and this method, then the exception
                // message, matching the text format of the save method above.
                objLog.LogError("Inf_clsInMutualAndRecognitionPacsRis_Update.m_lngDeletePacsUploadInfo操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Update != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Update = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Saves upload information for one DICOM file. It sends the three upload keys shared with
        /// the other update methods, the study and series UIDs, a file name and two path strings,
        /// plus employee and hjalriria details taken from global state.
        /// </summary>
        public long m_lngSaveDicomUploadInfo(string p_strJCH, string p_strJCJLID, string p_strAppID, string p_strStudyuid, string p_strSeriesuid, string p_strFileName, string p_strFilefullpath, string p_strFilerefpath)
        {
            // A 0 comes back both when an exception is caught and whenever the service itself
            // returns 0. This method cannot tell those two cases apart, and neither can its
            // caller.
            long lngRes = 0;

            Inf_clsInMutualAndRecognitionPacsRis_Update objInf_clsInMutualAndRecognitionPacsRis_Update = null;

            try
            {
                objInf_clsInMutualAndRecognitionPacsRis_Update = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionPacsRis_Update>();

                // All eleven arguments are strings, so the compiler cannot catch two that are
                // swapped. Keep this order in step with the service method: the three upload keys,
                // study UID, series UID, file name, full path, reference path, then employee ID,
                // last name and hjalriria ID.
                lngRes = objInf_clsInMutualAndRecognitionPacsRis_Update.m_lngSaveDicomUploadInfo(p_strJCH, p_strJCJLID, p_strAppID, p_strStudyuid, p_strSeriesuid, p_strFileName, p_strFilefullpath, p_strFilerefpath, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The logged prefix here is the interface and method name alone, without the 操作异常
                // wording the other two update methods add. A log search for this method's
                // failures should use its name.
                objLog.LogError("Inf_clsInMutualAndRecognitionPacsRis_Update.m_lngSaveDicomUploadInfo，" + objEx.Message);
            }
            finally
            {
                if (objInf_clsInMutualAndRecognitionPacsRis_Update != null)
                {
                    objInf_clsInMutualAndRecognitionPacsRis_Update = null;
                }
            }
            // As with the other update methods, the caller gets only this code and no data back,
            // so it must check the code before treating the file's upload information as saved.
            return lngRes;
        }

        #endregion
        #endregion
    }
}
