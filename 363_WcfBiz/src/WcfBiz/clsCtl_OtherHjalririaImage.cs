/*
 * Forwards report-image and hjalriria requests to the middleware. Reads go through an
 * Inf_clsValrilorWebInvoking_Query proxy and saves through an Inf_clsValrilorWebInvoking_Update
 * proxy, with each method creating its own proxy through clsServiceProxyFactory. GetReportImage
 * takes the same patient, hjalriria and other-hjalriria IDs as GetDateAndTypeList, plus a report
 * type and date. No fields are kept, so each call stands alone.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.WebInvoking.Gui;
using jalmeDor.Pub.Utility;

/// <summary>
/// 还有医院检查结果表对象单词来自以下几个部分：
/// Hjalriria地市医院的缩写
/// OtherHjalriria其他医院的缩写
/// Image影像类检查
/// 一些可能表室检查和影像检查并体，合写缩写（telrador_image）
/// </summary>
namespace WcfBiz
{
    /// <summary>
    /// Unlike clsCtl_HjalririaConfig, every method here logs only ex.Message and rethrows. Failures
    /// reach the caller as exceptions, and no out value or result code is returned on that path.
    /// </summary>
    public class clsCtl_OtherHjalririaImage : clsDomainController_Base
    {
        /// <summary>
        ///  接收保存数据方法
        /// </summary>
        /// <param name="dtParam"></param>
        /// <returns></returns>
        public long SaveReportImage(DataTable dtParam)
        {
            // On any normal return this holds the middleware's own result. A failure never falls
            // through to return the initial 0, because every catch rethrows.
            long m_lngRes = 0;
            string m_strErrMsg = string.Empty;

            try
            {
                // The whole DataTable goes to the update service as given. Its columns and rows
                // are not checked here, so an empty or null table is left to the middleware.
                Inf_clsValrilorWebInvoking_Update m_objWeb = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>();
                m_lngRes = m_objWeb.m_lngSaveReportImage(dtParam);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常m_lngSaveReportImage，" + ex.Message);
                throw ex;
            }

            return m_lngRes;
        }

        /// <summary>
        /// 获取检查单位列表
        /// </summary>
        /// <param name="patientid_chr"></param>
        /// <param name="hjalririaid_chr"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long GetHjalririaList(string patientid_chr, string hjalririaid_chr, out DataTable dtResult)
        {
            long m_lngRes = 0;
            string m_strErrMsg = string.Empty;

            try
            {
                Inf_clsValrilorWebInvoking_Query m_objWeb = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // dtResult needs no preset value because the catch rethrows. C# only requires an
                // out parameter to be assigned on normal return, and reaching the return means the
                // middleware call has assigned it.
                m_lngRes = m_objWeb.m_lngGetReportImageHjalririaList(patientid_chr, hjalririaid_chr,out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngGetReportImageHjalririaList，" + ex.Message);
                throw ex;
            }
            // Only reached when the middleware call returned normally.
            return m_lngRes;
        }

        /// <summary>
        /// 获取报告类型及报告时间
        /// </summary>
        /// <param name="patientid">病人ID</param>
        /// <param name="hjalririaid_chr">当前医院ID</param>
        /// <param name="otherhjalririaid_chr">院区ID</param>
        /// <param name="dtResult">结果</param>
        /// <returns></returns>
        public long GetDateAndTypeList(string patientid,string hjalririaid_chr,string otherhjalririaid_chr, out DataTable dtResult)
        {
            long m_lngRes = 0;
            string m_strErrMsg = string.Empty;

            try
            {
                Inf_clsValrilorWebInvoking_Query m_objWeb = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // Argument order matters: patient, current hjalriria, then the other hjalriria ID.
                // All are strings passed unchanged.
                m_lngRes = m_objWeb.m_lngGetReportImageReportTypeAndReportDate(patientid,hjalririaid_chr,otherhjalririaid_chr, out dtResult);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngGetReportImageReportTypeAndReportDate，" + ex.Message);
                throw ex;
            }
            // Only reached when the middleware call returned normally; dtResult is the
            // middleware's table.
            return m_lngRes;
        }

        /// <summary>
        /// 查看报告
        /// </summary>
        /// <param name="patientid"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long GetReportImage(string patientid, string hjalririaid_chr, string otherhjalririaid_chr, string reporttype_int, string reportDate, out DataTable dtResult)
        {
            long m_lngRes = 0;
            string m_strErrMsg = string.Empty;

            try
            {
                Inf_clsValrilorWebInvoking_Query m_objWeb = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The six arguments go through in this fixed order. Report type and date are
                // passed as strings, and neither is parsed or checked here.
                m_lngRes = m_objWeb.m_lngGetReportImage(patientid, hjalririaid_chr, otherhjalririaid_chr, reporttype_int, reportDate, out  dtResult);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngGetReportImage，" + ex.Message);
                throw ex;
            }
            return m_lngRes;
        }

        /// <summary>
        /// 根据医院名称获取医院
        /// </summary>
        /// <param name="p_hjalririaName"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long GetHjalririaByName( string p_hjalririaName,out DataTable dtResult)
        {
            long m_lngRes = 0;
            string m_strErrMsg = string.Empty;

            try
            {
                Inf_clsValrilorWebInvoking_Query m_objWeb = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The name is used exactly as given, so an empty table or several matching rows
                // come back just as the middleware returns them.
                m_lngRes = m_objWeb.m_lngGetHjalririaIDByName(p_hjalririaName, out  dtResult);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常m_lngGetReportImage，" + ex.Message);
                throw ex;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Sends a hjalriria name to the update service and returns the result code together with
        /// the ID the middleware hands back.
        /// </summary>
        public long SaveHjalriria(string p_hjalririaName, out string hjalririaID)
        {
            long m_lngRes = 0;
            string m_strErrMsg = string.Empty;

            try
            {
                // A separate Update proxy is needed here because the Query interface used by the
                // lookups is not the one that saves.
                Inf_clsValrilorWebInvoking_Update m_objWeb = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>();
                // The new hjalriria ID comes back from the middleware through the out parameter;
                // when the call throws, the caller gets the exception instead.
                m_lngRes = m_objWeb.m_lngSaveHjalriria(p_hjalririaName, out hjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常SaveHjalriria，" + ex.Message);
                throw ex;
            }
            // Only reached when the middleware call returned normally; hjalririaID is then
            // assigned.
            return m_lngRes;
        }
    }
}
