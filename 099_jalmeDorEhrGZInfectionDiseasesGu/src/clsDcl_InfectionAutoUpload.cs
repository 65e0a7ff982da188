/*
 * Wraps the middleware calls behind the automatic infection upload. Each public method asks
 * clsServiceProxyFactory.Create for a fresh service proxy, forwards its arguments unchanged, and
 * hands back the service's long result and out data. Every read goes through
 * InfGZinfection_AutoUpload_Query_Svc. The one write, recording an upload attempt, goes through
 * InfGZinfection_AutoUpload_Update_Svc. No state is kept between calls, so the methods can run in
 * any order. Every exception is caught and logged with clsLogText and never rethrown, so a caller
 * sees failure only as a return of 0.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    public class clsDcl_InfectionAutoUpload : clsDomainController_Base
    {
        #region

        /// <summary>
        /// The two time bounds are passed through as strings without parsing, so their format and
        /// whether the range is inclusive are decided by the service.
        /// </summary>
        public long m_lngGetEmrActivityInfo(string begintime, string endtime, string p_strHjalririaId,
                                            out DataTable p_dtResult)
        {
            // Set before the try because C# needs the out table assigned on every path, including
            // the one that ends in the catch; after an exception the caller gets 0 and this null
            // unless the service had already assigned it.
            p_dtResult = null;
            long lngRes = 0;
            InfGZinfection_AutoUpload_Query_Svc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<InfGZinfection_AutoUpload_Query_Svc>();
                lngRes = objWSSvc.m_lngGetEmrActivityInfo(begintime, endtime, p_strHjalririaId, out p_dtResult);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件m_lngGetEmrActivityInfo操作异常，" + error.Message);
            }
            finally
            {
                if (objWSSvc != null)
                {
                    objWSSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// p_strTypes reaches the service as a single string; how several types are encoded in it
        /// is left to the service, not this wrapper.
        /// </summary>
        public long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig)
        {
            p_dtConfig = null;
            long lngRes = 0;
            InfGZinfection_AutoUpload_Query_Svc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<InfGZinfection_AutoUpload_Query_Svc>();
                lngRes = objWSSvc.m_lngGetYBConfig(p_strTypes, p_strHjalririaID, out p_dtConfig);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(
                    "连接中间件InfGZinfection_AutoUpload_Query_Svc.m_lngGetYBConfig操作异常，" + error.Message);
            }
            finally
            {
                if (objWSSvc != null)
                {
                    objWSSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The candidate ids, p_strInfName and p_strHjalririaId go to the service, which fills
        /// lstNewIDs; no filtering happens on this side.
        /// </summary>
        public long m_lngFilterUploadedID(List<string> lstIDs, string p_strInfName, string p_strHjalririaId,
                                          out List<string> lstNewIDs)
        {
            // Unlike the other out values in this class, this one starts as an empty list, so if
            // the call throws before the service assigns it, a caller can still iterate the result
            // without a null check.
            lstNewIDs = new List<string>();
            long lngRes = 0;
            InfGZinfection_AutoUpload_Query_Svc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<InfGZinfection_AutoUpload_Query_Svc>();
                lngRes = objWSSvc.m_lngFilterUploadedID(lstIDs, p_strInfName, p_strHjalririaId, out lstNewIDs);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(
                    "连接中间件InfGZinfection_AutoUpload_Query_Svc.m_lngFilterUploadedID操作异常，" + error.Message);
            }
            finally
            {
                if (objWSSvc != null)
                {
                    objWSSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 添加上传记录
        /// </summary>
        /// <param name="p_strIDValue"></param>
        /// <param name="p_intSuccess"></param>
        /// <param name="m_strUploadMsg"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngAddUploadHis(string p_strIDValue, int p_intSuccess, string m_strUploadMsg,
                                      string p_strHjalririaID, clsTaskVO p_objTaskVo, DateTime p_datDataRangeStart,
                                      DateTime p_datDataRangeEnd)
        {
            long lngRes = 0;
            // One logger is made up front because both the non-1 result branch and the catch below
            // use it.
            clsLogText objLogText = new clsLogText();
            InfGZinfection_AutoUpload_Update_Svc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<InfGZinfection_AutoUpload_Update_Svc>();
                // The flag, message, task object and both range dates are sent unchanged; nothing
                // here validates them, so an end date earlier than the start date reaches the
                // service as is.
                lngRes = objWSSvc.m_lngAddUploadHis(p_strIDValue, p_intSuccess, m_strUploadMsg, p_strHjalririaID,
                                                    p_objTaskVo, p_datDataRangeStart, p_datDataRangeEnd);

                // Only 1 counts as success here; any other value, such as 0, is logged but still
                // returned, so callers must test for 1 themselves to know the record was saved.
                if (lngRes != 1)
                {
                    objLogText.LogError("Inf_clsInfectionRecordSvc.m_lngAddUploadHis保存上传记录失败.");
                }
            }
            catch (Exception error)
            {
                objLogText.LogError("连接中间件InfGZinfection_AutoUpload_Update_Svc.m_lngAddUploadHis操作异常，" + error.Message);
            }
            finally
            {
                if (objWSSvc != null)
                {
                    objWSSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取上传记录
        /// </summary>
        /// <returns></returns>
        public long m_lngGetUploadHis(string begintime, string endtime, int p_intUploadState, string p_strInfName, string p_strIDvalue, out DataTable dtResult, string p_strHospID)
        {
            long lngRes = 0;
            dtResult = null;
            clsLogText objLogText = new clsLogText();
            InfGZinfection_AutoUpload_Query_Svc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<InfGZinfection_AutoUpload_Query_Svc>();
                // dtResult comes before p_strHospID in both signatures, so the last argument is an
                // input even though the one before it is an out.
                lngRes = objWSSvc.m_lngGetUploadHis(begintime, endtime, p_intUploadState, p_strInfName, p_strIDvalue, out dtResult, p_strHospID);
                // As in m_lngAddUploadHis, a result other than 1 is logged as a failed fetch;
                // dtResult is then whatever the service left, so check the return before reading
                // rows.
                if (lngRes != 1)
                {
                    objLogText.LogError("InfGZinfection_AutoUpload_Query_Svc.m_lngGetUploadHis获取上传记录失败.");
                }
            }
            catch (Exception error)
            {
                objLogText.LogError("连接中间件InfGZinfection_AutoUpload_Query_Svc.m_lngGetUploadHis操作异常，" + error.Message);
            }
            finally
            {
                if (objWSSvc != null)
                {
                    objWSSvc = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetDataBySQL(string p_strSQL,
                                            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            InfGZinfection_AutoUpload_Query_Svc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<InfGZinfection_AutoUpload_Query_Svc>();
                // The SQL text is forwarded whole, and nothing here builds or changes it; the rows
                // come back in p_dtResult.
                lngRes = objWSSvc.m_lngGetDataBySQL(p_strSQL, out p_dtResult);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGZinfection_AutoUpload_Query_Svc,m_lngGetDataBySQL操作异常，" + error.Message);
            }
            finally
            {
                if (objWSSvc != null)
                {
                    objWSSvc = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetInfTypeMap(string p_strTypeName, string p_strHjalririaId,
                                     out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            InfGZinfection_AutoUpload_Query_Svc objWSSvc = null;
            try
            {
                objWSSvc = clsServiceProxyFactory.Create<InfGZinfection_AutoUpload_Query_Svc>();
                // The service result for this type map is returned unchecked, with no check of the
                // kind made in m_lngGetUploadHis.
                lngRes = objWSSvc.m_lngGetInfTypeMap(p_strTypeName, p_strHjalririaId, out p_dtResult);
            }
            catch (Exception error)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGZinfection_AutoUpload_Query_Svc,m_lngGetInfTypeMap操作异常，" + error.Message);
            }
            finally
            {
                if (objWSSvc != null)
                {
                    objWSSvc = null;
                }
            }
            return lngRes;
        }
        #endregion 
    }
}
