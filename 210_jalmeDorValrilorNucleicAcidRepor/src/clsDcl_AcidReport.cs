/*
 * Wraps each nucleic acid query and update operation of the middleware in a client-side method
 * that the GUI calls and that hands back a long status. Each method builds its own proxy for
 * Inf_NucleicAcidQuerySvc or Inf_NucleicAcidUpdateSvc through clsServiceProxyFactory, forwards its
 * arguments, and passes the service's return value and out data straight back. Any exception,
 * whether from creating the proxy or from the call, is caught, written to clsLogText, and turned
 * into a return of -1. Most methods read GlobalData.HjalririaId at call time, so it must be set
 * before they run. The report-data, config and upload-status methods take the hjalriria ID as an
 * argument instead.
 */
using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using Valrilor.NucleicAcidReport.Vo;

namespace jalmeDor.Valrilor.NucleicAcidReport.Gui {
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls, and its methods can be called
    /// in any order.
    /// </summary>
    public class clsDcl_AcidReport
    {
        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.m_lngGetNucleicAcidReportData"/>
        /// </summary>
        public long m_lngSaveRecordInvokeInfo(string p_datBegin, string p_datEnd, string p_strHjalririaID, out System.Data.DataTable p_dtResult) {
            // The out value is given a default first because C# requires every out parameter to be
            // assigned on all return paths, including the catch path where the service call never
            // completes.
            p_dtResult = null;
            // -1 is the failure result. It survives only when Create or the service call throws,
            // because the assignment to returnValue runs only after the call returns.
            long returnValue = -1;

            // Declared before the try so that the finally block can still reach it.
            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                // A new proxy is created on every call rather than kept in a field, so nothing
                // carries over from one call to the next.
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                // Forwards to the report data query. The begin, end and hjalriria ID go through
                // exactly as given; no default hjalriria is filled in here.
                returnValue = m_InfOutPatientSvc.m_lngGetNucleicAcidReportData(p_datBegin, p_datEnd, p_strHjalririaID, out p_dtResult);
            } catch (Exception e) {
                // Errors are logged, not rethrown. Callers therefore see only -1 and must check
                // the return value before using the out table.
                clsLogText objLog = new clsLogText();
                // The message names the service method, and e.ToString() adds the exception type,
                // message and stack trace, so the log tells which call failed and where.
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.m_lngGetNucleicAcidReportData)操作异常，" + e.ToString());
            } finally {
                // Cleanup here only clears the local reference to the proxy.
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            // Either the service's own result when the call completed, or -1 from the catch path.
            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.SearchYueSampleByCondition"/>
        /// </summary>
        internal long SearchYueSampleByCondition(Dictionary<string, QueryParameter> query, out DataTable dtResult) {
            // dtResult starts null, so a caller that skips the return check and reads rows right
            // away will get a NullReferenceException after a failed call.
            dtResult = null;
            long returnValue = -1;

            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                // The dictionary is not checked here. A null or empty dictionary goes to the
                // service as it is, and the outcome depends on the service.
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                // The hjalriria always comes from GlobalData.HjalririaId, so it must be set before
                // any call. The query dictionary is passed through untouched.
                returnValue = m_InfOutPatientSvc.SearchYueSampleByCondition(query, GlobalData.HjalririaId, out dtResult);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.SearchYueSampleByCondition)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.m_lngGetYueSampleResultData"/>
        /// </summary>
        public long m_lngGetYueSampleResultData(string p_Barcode, out DataTable p_dtResult) {
            // Looks up results for one sample barcode. A null or empty barcode is forwarded
            // unchanged; no check is made here.
            p_dtResult = null;
            long returnValue = -1;

            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                // The hjalriria is appended after the barcode, taken from GlobalData.HjalririaId
                // at the moment of the call.
                returnValue = m_InfOutPatientSvc.m_lngGetYueSampleResultData(p_Barcode, GlobalData.HjalririaId, out p_dtResult);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.m_lngGetYueSampleResultData)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.m_lngGetYueSampleResultData"/>
        /// </summary>
        public long m_lngGetYueSampleResultData(bool p_intCountAll, string p_datBegin, string p_datEnd, int p_intUpload
            , int p_intPageNumber, int p_intPageSize, out DataTable p_dtResult) {
            //设置默认值
            p_dtResult = null;
            //定义返回值
            long returnValue = -1;

            // Overload picked by argument list: this one takes a date range, an upload filter and
            // paging values in place of a barcode.
            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                // Paging values go through unchanged. Page 2 with size 50 is sent as 2 and 50, not
                // turned into an offset of 50 here. The hjalriria is added as the last argument
                // before the out table.
                returnValue = m_InfOutPatientSvc.m_lngGetYueSampleResultData(p_intCountAll, p_datBegin, p_datEnd, p_intUpload, p_intPageNumber, p_intPageSize, GlobalData.HjalririaId, out p_dtResult);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.m_lngGetYueSampleResultData)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.QuerySysConfig"/>
        /// </summary>
        internal long QuerySysConfig(string type, string strHjalririaID, out DataTable dtDatas) {
            // Reads config by type and the caller's hjalriria. SaveSysConfigData writes by the
            // same pair, so reading and then saving one config set needs the same type and ID
            // passed to both.
            dtDatas = null;
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // For config reads and writes the caller supplies the hjalriria ID, unlike the
                // sample methods, which use GlobalData.HjalririaId.
                returnValue = m_InfOutPatientSvc.QuerySysConfig(type, strHjalririaID, out dtDatas);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.QuerySysConfig)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.SaveSysConfigData"/>
        /// </summary>
        internal long SaveSysConfigData(string strType, string strHjalririaId, DataTable dtConfig) {
            // This method has no out value, so -1 is the only sign of failure the caller gets.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // The whole dtConfig table is sent in one call. No rows are filtered and no change
                // tracking is checked here.
                returnValue = m_InfOutPatientSvc.SaveSysConfigData(strType, strHjalririaId, dtConfig);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.SaveSysConfigData)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.SaveReportUploadStatus"/>
        /// </summary>
        internal long SaveReportUploadStatus(string appid, string strHjalririaId, int uploadStatus) {
            // Sets the upload status of the item keyed by appid. The _Yue variant below keys by
            // sample barcode instead.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // uploadStatus is forwarded as a plain int with no range check here.
                returnValue = m_InfOutPatientSvc.SaveReportUploadStatus(appid, strHjalririaId, uploadStatus);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.SaveReportUploadStatus)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.SaveReportUploadStatus_Yue"/>
        /// </summary>
        internal long SaveReportUploadStatus_Yue(string sampleBarcode, string strHjalririaId, int uploadStatus) {
            // Same shape as SaveReportUploadStatus, but the first argument is a sample barcode
            // rather than an appid.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // The hjalriria ID is taken from the argument here too, not from
                // GlobalData.HjalririaId.
                returnValue = m_InfOutPatientSvc.SaveReportUploadStatus_Yue(sampleBarcode, strHjalririaId, uploadStatus);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.SaveReportUploadStatus_Yue)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.SaveHttpLog"/>
        /// </summary>
        internal long m_mthSaveHttpLog(string infno, string url, string data, string hostName, string mac, string ip) {
            // Adds the logged-in employee's ID and number from
            // clsGlobalValueTool.m_ObjGlobalLoginInfo to the caller's details. If that login
            // object is null, the member access throws, the catch logs it and -1 is returned.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // The service takes ten arguments: infno, emp ID, emp no, url, an empty string in
                // fifth place, then data, hostName, mac, ip and the hjalriria. Keep this order if
                // the signature changes.
                returnValue = m_InfOutPatientSvc.SaveHttpLog(infno, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo
                    , url, "", data, hostName, mac, ip, GlobalData.HjalririaId);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.SaveHttpLog)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.SaveYueSampleInfo"/>
        /// </summary>
        internal long SaveYueSampleInfo(List<SampleGetResponse_Vo> vos, YueSampleResult result, string empid) {
            // Sends the whole vo list together with one YueSampleResult in a single call, so they
            // are saved as one request, not one per item.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // empid is passed in explicitly rather than read from the login info, unlike
                // m_mthSaveHttpLog. The hjalriria still comes from GlobalData.HjalririaId.
                returnValue = m_InfOutPatientSvc.SaveYueSampleInfo(vos, result, empid, GlobalData.HjalririaId);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.SaveYueSampleInfo)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.SaveYueSampleInfoResult"/>
        /// </summary>
        internal long SaveYueSampleInfoResult(List<YueSampleResult> result) {
            // Takes only a list of results with no sample vos, unlike SaveYueSampleInfo, which
            // pairs a vo list with one result.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                returnValue = m_InfOutPatientSvc.SaveYueSampleInfoResult(result, GlobalData.HjalririaId);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.SaveYueSampleInfoResult)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.QueryXinGuanOrderDicById"/>
        /// </summary>
        internal long QueryXinGuanOrderDicById(string orderId, out DataTable dtResult) {
            // Fills dtResult only through the service. Before the call it is null.
            dtResult = null;
            long returnValue = -1;

            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                // Lookup by order ID, scoped to GlobalData.HjalririaId.
                returnValue = m_InfOutPatientSvc.QueryXinGuanOrderDicById(orderId, GlobalData.HjalririaId, out dtResult);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.QueryXinGuanOrderDicById)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.QueryLisCheckItemByUnitId"/>
        /// </summary>
        internal long QueryLisCheckItemByUnitId(string unitId, out DataTable dtResult) {
            // unitId is forwarded as given, with GlobalData.HjalririaId added after it.
            dtResult = null;
            long returnValue = -1;

            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                returnValue = m_InfOutPatientSvc.QueryLisCheckItemByUnitId(unitId, GlobalData.HjalririaId, out dtResult);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.QueryLisCheckItemByUnitId)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.QueryEmpData"/>
        /// </summary>
        internal long QueryEmpData(out DataTable dtResult) {
            // Takes no input from the caller. Global state is its only input, so two calls return
            // the same scope unless GlobalData.HjalririaId changed in between.
            dtResult = null;
            long returnValue = -1;

            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                // No filter besides the hjalriria from GlobalData.HjalririaId, so the result covers
                // every staff row the service returns for it.
                returnValue = m_InfOutPatientSvc.QueryEmpData(GlobalData.HjalririaId, out dtResult);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.QueryEmpData)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.DeleteSampleinfo"/>
        /// </summary>
        internal long DeleteSampleinfo(List<SampleGetResponse_Vo> vos) {
            // One status comes back for the whole list. This method gives no result per item.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // The list is sent as is. CancelDeleteSampleinfo takes the same list type and
                // hjalriria scope.
                returnValue = m_InfOutPatientSvc.DeleteSampleinfo(vos, GlobalData.HjalririaId);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.DeleteSampleinfo)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.CancelDeleteSampleinfo"/>
        /// </summary>
        internal long CancelDeleteSampleinfo(List<SampleGetResponse_Vo> vos) {
            // Takes the same arguments as DeleteSampleinfo, so the same list that was passed there
            // can be passed here.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                returnValue = m_InfOutPatientSvc.CancelDeleteSampleinfo(vos, GlobalData.HjalririaId);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.CancelDeleteSampleinfo)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.ModifySampleinfo"/>
        /// </summary>
        internal long ModifySampleinfo(SampleGetResponse_Vo oldVo, SampleGetResponse_Vo vo) {
            // The old and the new vo are sent in that order. Swapping them would send the new
            // values as the old ones.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // Both vos are sent as they are. No fields are compared here to decide whether
                // anything changed.
                returnValue = m_InfOutPatientSvc.ModifySampleinfo(oldVo, vo, GlobalData.HjalririaId);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.ModifySampleinfo)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.QuerySampleCountByEmpID"/>
        /// </summary>
        internal long QuerySampleCountByEmpID(string empid, out int count) {
            // count starts at 0. A caller that reads count without checking the return cannot tell
            // a failed call from a real zero.
            count = 0;
            long returnValue = -1;

            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                // Creates the query proxy, not the update proxy, because this only reads a count.
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                // The count is scoped to both the given empid and GlobalData.HjalririaId.
                returnValue = m_InfOutPatientSvc.QuerySampleCountByEmpID(empid, GlobalData.HjalririaId, out count);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.QuerySampleCountByEmpID)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.SaveFormReport"/>
        /// </summary>
        internal long SaveFormReport(FormReportInfo info, List<CellIndexItem> cells, out string formId) {
            // returnValue is -1 until the save call completes.
            long returnValue = -1;
            // formId starts as an empty string, not null like the other out values in this class.
            // A null check alone therefore does not show a failed save; check the return value.
            formId = "";

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // The info and the cell list go in one call. The formId returned has the same name
                // and type as the argument QueryReportFormCells takes.
                returnValue = m_InfOutPatientSvc.SaveFormReport(info, cells, GlobalData.HjalririaId, out formId);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.SaveFormReport)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.QueryReportForms"/>
        /// </summary>
        internal long QueryReportForms(string beginTime, string endTime, out DataTable dtForms) {
            // dtForms stays at its null default unless the service call completes.
            long returnValue = -1;
            dtForms = null;

            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                // beginTime and endTime are strings forwarded without parsing. Their format is
                // whatever the service accepts, and nothing here checks that begin comes before
                // end.
                returnValue = m_InfOutPatientSvc.QueryReportForms(beginTime, endTime, GlobalData.HjalririaId, out dtForms);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.QueryReportForms)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidQuerySvc.QueryReportFormCells"/>
        /// </summary>
        internal long QueryReportFormCells(string formId, out List<CellIndexItem> cells) {
            // cells starts null, and the list comes back only from the service. Callers should
            // check the return value before iterating it.
            long returnValue = -1;
            cells = null;

            Inf_NucleicAcidQuerySvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidQuerySvc>();
                // formId is forwarded as given. The hjalriria is added from
                // GlobalData.HjalririaId, as in SaveFormReport.
                returnValue = m_InfOutPatientSvc.QueryReportFormCells(formId, GlobalData.HjalririaId, out cells);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidQuerySvc.QueryReportFormCells)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// 调用<see cref="Inf_NucleicAcidUpdateSvc.ModifyFormCode"/>
        /// </summary>
        internal long ModifyFormCode(FormReportInfo info) {
            // Unlike SaveFormReport, no form ID comes back, so the return value is the only
            // result.
            long returnValue = -1;

            Inf_NucleicAcidUpdateSvc m_InfOutPatientSvc = null;

            try {
                m_InfOutPatientSvc = clsServiceProxyFactory.Create<Inf_NucleicAcidUpdateSvc>();
                // Only the form info and hjalriria are sent. The cells saved with SaveFormReport
                // are not resent here.
                returnValue = m_InfOutPatientSvc.ModifyFormCode(info, GlobalData.HjalririaId);
            } catch (Exception e) {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件调用(Inf_NucleicAcidUpdateSvc.ModifyFormCode)操作异常，" + e.ToString());
            } finally {
                if (m_InfOutPatientSvc != null) {
                    m_InfOutPatientSvc = null;
                }
            }

            // The service's result, or -1 if the proxy or the call failed.
            return returnValue;
        }
    }
}
