/*
 * Takes a request XML string and an interface name, dispatches on the name to a private method,
 * and returns an XML result string. The request is parsed with XmlConverter.XmlToDataTable, and
 * the query interfaces read startTime from its first row. Each private method creates a middleware
 * proxy through clsServiceProxyFactory, passes stHjalririaId to the proxy call, and wraps the
 * returned table in an OperResult. m_mthCallService serializes that result with ToXml and logs
 * input and output. The exceptions are the early empty-input rejection and sendGluInfo, which
 * return without that log entry. stHjalririaId is instance state and is filled with a default on
 * the first call if empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using System.IO;
using System.Resources;

using jalmeDor.Base.Global.Info;

namespace jalmeDor.Valrilor.BloodSugarInterface.Ctl
{
    /// <summary>
    /// Dispatches a named interface call to the middleware proxy. Every query is scoped to
    /// stHjalririaId.
    /// </summary>
    public class clsCtl_BloodSugarService
    {
        /// <summary>
        /// Shared by every proxy call on this instance. Once m_mthCallService writes the default
        /// into it, the value stays until changed.
        /// </summary>
        public string stHjalririaId = string.Empty;

        /// <summary>
        ///  接口调用
        /// </summary>
        /// <param name="strIn">入参XML</param>
        /// <param name="strName">接口名称</param>
        /// <returns>出参XML</returns>
        public string m_mthCallService(string strIn, string strName)
        {
            // Used directly for the error replies below. The query branches replace it with the
            // result of their private method.
            OperResult or = new OperResult();

            // An unset hjalriria id falls back to this fixed value. Set stHjalririaId before calling
            // to query a different hjalriria.
            if (string.IsNullOrEmpty(stHjalririaId))
                stHjalririaId = "0001117";

            // When strIn is empty this stays an empty table, not null. When strIn cannot be
            // parsed, XmlToDataTable returns null, which blnNoStartTime accounts for.
            DataTable dtAll = new DataTable();
            if (!string.IsNullOrEmpty(strIn))
                dtAll = XmlConverter.XmlToDataTable(strIn);
            else
            {
                // These four interfaces cannot run without input, so an empty strIn is rejected
                // here. That reply returns before the log call further down. Other names go on
                // with the empty table.
                if (strName == "getPatientTransferred" || strName == "getLeavePatient" || strName == "getEndOrderInfo" ||strName=="sendGluInfo")
                {
                    or.IsSuccess = false;
                    or.ErrorMessage = "[" + strName + "]入参不能为空，请修改";
                    return or.ToXml();
                }
            }

            // The query interfaces read startTime from the first row of the request.
            bool blnNoStartTime = dtAll == null || dtAll.Rows.Count == 0 || !dtAll.Columns.Contains("startTime");
            switch (strName)
            {
                #region Get接口
                case "getDeptInfo":
                    #region 科室信息查询
                    or = m_mthGetDeptInfo();
                    #endregion
                    break;

                case "getDeptVsWard":
                    #region 科室病区维护接口查询
                    or = m_mthGetDeptVsWard();
                    #endregion
                    break;

                case "getStaffInfo":
                    #region 工作人员信息查询
                    or = m_mthGetStaffInfo();
                    #endregion
                    break;

                case "getUserVsDept":
                    #region 用户科室关系查询
                    or = m_mthGetUserVsDept();
                    #endregion
                    break;

                case "getPatientInfo":
                    #region 患者信息查询
                    // Without a startTime the patient query still runs, with an empty date string
                    // passed to the middleware.
                    if (blnNoStartTime)
                        or = m_mthGetPatientInfo("");
                    else
                        or = m_mthGetPatientInfo(dtAll.Rows[0]["startTime"].ToString());
                    #endregion
                    break;

                case "getPatientTransferred":
                    #region 患者转科信息查询
                    // Transfers, discharges and stopped orders all require startTime. A missing
                    // row or column gives a format error and no proxy call is made.
                    if (blnNoStartTime)
                    {
                        or.IsSuccess = false;
                        or.ErrorMessage = "[" + strName + "]入参格式错误，请修改";
                    }
                    else
                        or = m_mthGetPatientTransferred(dtAll.Rows[0]["startTime"].ToString());
                    #endregion
                    break;

                case "getLeavePatient":
                    #region 患者出院信息查询
                    if (blnNoStartTime)
                    {
                        or.IsSuccess = false;
                        or.ErrorMessage = "[" + strName + "]入参格式错误，请修改";
                    }
                    else
                        or = m_mthGetLeavePatient(dtAll.Rows[0]["startTime"].ToString());
                    #endregion
                    break;

                case "getOrderInfo":
                    #region 医嘱执行情况查询
                    if (blnNoStartTime)
                        or = m_mthGetOrderInfo("");
                    else
                        or = m_mthGetOrderInfo(dtAll.Rows[0]["startTime"].ToString());
                    #endregion
                    break;

                case "getEndOrderInfo":
                    #region 停止医嘱接口
                    if (blnNoStartTime)
                    {
                        or.IsSuccess = false;
                        or.ErrorMessage = "[" + strName + "]入参格式错误，请修改";
                    }
                    else
                        or = m_mthGetEndOrderInfo(dtAll.Rows[0]["startTime"].ToString());
                    #endregion
                    break;
                #endregion

                #region sendGluInfo
                case "sendGluInfo":
                    #region 血糖信息回传接口
                    // Returns directly, so this interface's exchange is not logged below. It is
                    // serialized with ResToXml instead of ToXml.
                    return m_mthSendGluInfo(dtAll);
                    #endregion
                #endregion
                // An unknown interface name makes no proxy call, but the error reply is still
                // logged and returned.
                default:
                    or.IsSuccess = false;
                    or.ErrorMessage = "[" + strName + "]不在接口范围中，请检查确认";
                    break;
            }

            // Every dispatched result is logged through LogError, successful ones included, with
            // input and output in one entry.
            string strOut = or.ToXml();
            //记录报文
            clsLogText objLog = new clsLogText();
            objLog.LogError(Environment.NewLine + strName + "入参：" + strIn + Environment.NewLine + "出参：" + strOut);

            return strOut;
        }

        /// <summary>
        /// 科室信息查询
        /// </summary>
        /// <returns></returns>
        private OperResult m_mthGetDeptInfo()
        {
            // Each query method below has the same shape: the proxy fills dtData and returns a
            // status code. A proxy exception is logged and leaves lngRes at -1.
            OperResult result = new OperResult();
            Inf_clsBloodSugarService proxy = null;
            DataTable dtData = new DataTable();
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                lngRes = proxy.m_lngGetDeptInfo(stHjalririaId, out dtData);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
            }

            // Success needs a positive status and at least one row. An empty result set gets the
            // same error message as a failed call.
            if (lngRes > 0 && dtData.Rows.Count > 0)
            {
                result.IsSuccess = true;
                result.Data = dtData;
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = "查询出错，请联系相关人员";
            }
            return result;
        }

        /// <summary>
        /// 科室病区维护接口查询
        /// </summary>
        /// <returns></returns>
        private OperResult m_mthGetDeptVsWard()
        {
            OperResult result = new OperResult();
            Inf_clsBloodSugarService proxy = null;
            DataTable dtData = new DataTable();
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                lngRes = proxy.m_lngGetDeptVsWard(stHjalririaId, out dtData);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
            }

            // Same rule as the department query: a positive status and at least one row, otherwise
            // the generic error.
            if (lngRes > 0 && dtData.Rows.Count > 0)
            {
                result.IsSuccess = true;
                result.Data = dtData;
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = "查询出错，请联系相关人员";
            }
            return result;
        }

        /// <summary>
        /// 工作人员信息查询
        /// </summary>
        /// <returns></returns>
        private OperResult m_mthGetStaffInfo()
        {
            OperResult result = new OperResult();
            Inf_clsBloodSugarService proxy = null;
            DataTable dtData = new DataTable();
            long lngRes = -1;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                // Exceptions here are logged and turn into the generic error reply below.
                lngRes = proxy.m_lngGetStaffInfo(stHjalririaId, out dtData);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
            }

            // This block runs outside the try. The middleware table must therefore contain a
            // technicalrank_chr column, or the indexer or Remove throws to the caller.
            if (lngRes > 0 && dtData.Rows.Count > 0)
            {
                result.IsSuccess = true;
                // The new type column replaces technicalrank_chr in the reply. A rank containing 医
                // maps to "1", otherwise one containing 护 maps to "2", and any other rank leaves
                // type empty. 医 is checked first, so a rank with both characters gets "1".
                dtData.Columns.Add("type");
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    if (dtData.Rows[i]["technicalrank_chr"].ToString().Contains("医"))
                        dtData.Rows[i]["type"] = "1";
                    else if (dtData.Rows[i]["technicalrank_chr"].ToString().Contains("护"))
                        dtData.Rows[i]["type"] = "2";
                }
                dtData.Columns.Remove("technicalrank_chr");
                result.Data = dtData;
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = "查询出错，请联系相关人员";

            }
            return result;
        }

        /// <summary>
        /// 用户科室关系查询
        /// </summary>
        /// <returns></returns>
        private OperResult m_mthGetUserVsDept()
        {
            OperResult result = new OperResult();
            Inf_clsBloodSugarService proxy = null;
            DataTable dtData = new DataTable();
            long lngRes = -1;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                lngRes = proxy.m_lngGetUserVsDept(stHjalririaId, out dtData);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
            }
            // Same success rule as the other queries: a positive status and at least one row.
            if (lngRes > 0 && dtData.Rows.Count > 0)
            {
                result.IsSuccess = true;
                result.Data = dtData;
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = "查询出错，请联系相关人员";
            }
            return result;
        }

        /// <summary>
        /// 患者信息查询
        /// </summary>
        /// <returns></returns>
        private OperResult m_mthGetPatientInfo(string strDate)
        {
            OperResult result = new OperResult();
            Inf_clsBloodSugarService proxy = null;
            DataTable dtData = new DataTable();
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                // strDate may be an empty string when the request had no startTime. The middleware
                // receives it unchanged.
                lngRes = proxy.m_lngGetPatientInfo(stHjalririaId, strDate, out dtData);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
            }
            
            if (lngRes > 0 && dtData.Rows.Count > 0)
            {
                result.IsSuccess = true;
                result.Data = dtData;
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = "查询出错，请联系相关人员";
            }
            return result;
        }

        /// <summary>
        /// 患者转科信息查询
        /// </summary>
        /// <returns></returns>
        private OperResult m_mthGetPatientTransferred(string strDate)
        {
            OperResult result = new OperResult();
            Inf_clsBloodSugarService proxy = null;
            DataTable dtData = new DataTable();
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                // Reached only with a startTime from the request, because the dispatcher rejects
                // the call otherwise.
                lngRes = proxy.m_lngGetPatientTransferred(stHjalririaId, strDate, out dtData);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
            }

            if (lngRes > 0 && dtData.Rows.Count > 0)
            {
                result.IsSuccess = true;
                result.Data = dtData;
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = "查询出错，请联系相关人员";
            }
            return result;
        }

        /// <summary>
        /// 患者出院信息查询
        /// </summary>
        /// <returns></returns>
        private OperResult m_mthGetLeavePatient(string strDate)
        {
            OperResult result = new OperResult();
            Inf_clsBloodSugarService proxy = null;
            DataTable dtData = new DataTable();
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                // Like the transfer query, this is called only when the request supplied
                // startTime.
                lngRes = proxy.m_lngGetLeavePatient(stHjalririaId, strDate, out dtData);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
            }

            if (lngRes > 0 && dtData.Rows.Count > 0)
            {
                result.IsSuccess = true;
                result.Data = dtData;
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = "查询出错，请联系相关人员";
            }
            return result;
        }

        /// <summary>
        /// 医嘱执行情况查询
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        private OperResult m_mthGetOrderInfo(string strDate)
        {
            OperResult result = new OperResult();
            Inf_clsBloodSugarService proxy = null;
            DataTable dtData = new DataTable();
            long lngRes = -1;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                // Like the patient query, strDate may be empty here.
                lngRes = proxy.m_lngGetOrderInfo(stHjalririaId, strDate, out dtData);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
            }
            if (lngRes > 0 && dtData.Rows.Count > 0)
            {
                result.IsSuccess = true;
                result.Data = dtData;
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = "查询出错，请联系相关人员";
            }
            return result;
        }

        /// <summary>
        /// 停止医嘱接口
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        private OperResult m_mthGetEndOrderInfo(string strDate)
        {
            OperResult result = new OperResult();
            Inf_clsBloodSugarService proxy = null;
            DataTable dtData = new DataTable();
            long lngRes = -1;

            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                // Called only with a startTime from the request. Failures and empty results both
                // give the generic error.
                lngRes = proxy.m_lngGetEndOrderInfo(stHjalririaId, strDate, out dtData);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
            }
            
            if (lngRes > 0 && dtData.Rows.Count > 0)
            {
                result.IsSuccess = true;
                result.Data = dtData;
            }
            else
            {
                result.IsSuccess = false;
                result.ErrorMessage = "查询出错，请联系相关人员";
            }
            return result;
        }

        /// <summary>
        /// 血糖信息回传接口
        /// </summary>
        /// <param name="dtData"></param>
        /// <returns></returns>
        private string m_mthSendGluInfo(DataTable dtData)
        {
            OperResult result = new OperResult();
            // A null or empty table skips the proxy entirely, and the OperResult is serialized as
            // constructed. The dispatcher has already rejected an empty strIn, so this case comes
            // from XML that parses to nothing.
            if (dtData != null && dtData.Rows.Count > 0)
            {
                Inf_clsBloodSugarService proxy = null;
                DataTable dt = new DataTable();
                long lngRes = -1;
                try
                {
                    proxy = clsServiceProxyFactory.Create<Inf_clsBloodSugarService>();
                    // Unlike the query calls, this one takes the data first and the hjalriria id
                    // second.
                    lngRes = proxy.m_lngUpdateGluInfo(dtData, stHjalririaId);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsBloodSugarService操作异常，" + objEx.Message.ToString());
                }

                // Only the status code is checked here, because the update call returns no rows.
                // Success carries no Data.
                if (lngRes > 0)
                {
                    result.IsSuccess = true;
                }
                else
                {
                    result.IsSuccess = false;
                    result.ErrorMessage = "查询出错，请联系相关人员";
                }
            }
            return result.ResToXml();
        }
    }
}
