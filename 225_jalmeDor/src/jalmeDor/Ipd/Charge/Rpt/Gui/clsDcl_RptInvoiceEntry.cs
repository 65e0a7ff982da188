/*
 * Reads inpatient invoice data through Inf_clsRptInvoiceEntrySvc. This covers charge details for a
 * registration, the entries of a single invoice, the patient and ward behind an invoice number,
 * the invoice record itself, and the invoices within a number range. Each method initializes its
 * out values and makes one service call with the hjalriria ID from clsGlobalValueTool. It returns
 * that call's status, and exceptions are logged and leave the status at 0. The calls are
 * independent and keep no state.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using Ipd.Charge.Rpt.Svc;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// The class holds no fields; each method creates and drops its own proxy.
    /// </summary>
    internal class clsDcl_RptInvoiceEntry : clsDomainController_Base
    {
        /// <summary>
        /// 查询出明细
        /// </summary>
        /// <param name="strRegID">住院登记号</param>
        /// <param name="dtResult">结果集</param>
        public long m_lngGetChargeDetail_cp(string strRegID, out System.Data.DataTable dtResult)
        {
            // The out table is assigned first so that it has a defined value on the exception
            // path.
            dtResult = null;
            long lngRes = 0;

            Inf_clsRptInvoiceEntrySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptInvoiceEntrySvc>();

                // strRegID is forwarded unchanged. No hjalriria-based routing happens here, unlike
                // the daily bill entry methods.
                lngRes = o_clsServiceSvc.m_lngGetChargeDetail_cp(objPrincipal, strRegID, out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptInvoiceEntrySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获得票据明细(单张查询)
        /// </summary>
        /// <param name="InvoiceNO">发票号</param>
        /// <param name="dt">结果集</param>
        /// <returns>true成功 false失败</returns>
        public long m_lngRptInvoiceEntry(string InvoiceNO, out System.Data.DataTable dt)
        {
            dt = null;
            long lngRes = 0;

            Inf_clsRptInvoiceEntrySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptInvoiceEntrySvc>();

                // The client method m_lngRptInvoiceEntry calls the service method
                // m_lngRptInvoiceEntry2. Anyone searching for the service side needs the 2 suffix.
                lngRes = o_clsServiceSvc.m_lngRptInvoiceEntry2(objPrincipal, InvoiceNO, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptInvoiceEntrySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据發票號獲得姓名、医疗卡號、医疗卡类别、病区名称
        /// </summary>
        /// <param name="p_strInvonoNo">发票号</param>
        /// <param name="p_strInpatientID">住院号</param>
        /// <param name="p_strLastName">姓名</param>
        /// <param name="p_strPayTypeName">医疗卡类别</param>
        /// <param name="p_strDetpName">病区名称</param>
        /// <returns>true成功 false失败</returns>
        public long m_lngGetPatientInfoByInvonoNO(string p_strInvonoNo, out string p_strInpatientID, out string p_strLastName, out string p_strPayTypeName, out string p_strDetpName)
        {
            // All four out strings start null, so each one has a defined value when the try block
            // throws.
            p_strInpatientID = null;
            p_strDetpName = null;
            p_strLastName = null;
            p_strPayTypeName = null;
            long lngRes = 0;

            Inf_clsRptInvoiceEntrySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptInvoiceEntrySvc>();

                // The outs are passed in the order ID, last name, pay type, ward. Because all four
                // are strings, a mismatch with the service's parameter order would not be caught
                // by the compiler.
                lngRes = o_clsServiceSvc.m_lngGetPatientInfoByInvonoNO(objPrincipal, p_strInvonoNo, out p_strInpatientID,
                    out p_strLastName, out p_strPayTypeName, out p_strDetpName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptInvoiceEntrySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根據發票號獲得發票數據
        /// </summary>
        /// <param name="p_strInvonoNO">发票号</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>true成功 false失败</returns>
        public long m_lngGetInvoiceInfoByInvonoNO(string p_strInvonoNO, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;

            Inf_clsRptInvoiceEntrySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptInvoiceEntrySvc>();

                // p_strInvonoNO is not trimmed or checked, so a null number goes to the service as
                // it is.
                lngRes = o_clsServiceSvc.m_lngGetInvoiceInfoByInvonoNO(objPrincipal,
                    p_strInvonoNO, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptInvoiceEntrySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据发票段查询
        /// </summary>
        public long m_lngGetInvoData(string p_strStartInvo, string p_strEndInvo, int intFlag, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;

            Inf_clsRptInvoiceEntrySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptInvoiceEntrySvc>();

                // Only the invoice range, intFlag and hjalriria ID are sent; this call carries no
                // principal. The log text names the method, unlike the other messages.
                lngRes = o_clsServiceSvc.m_lngGetInvoData(p_strStartInvo, p_strEndInvo, intFlag, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptInvoiceEntrySvc.m_lngGetInvoData)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            // The result is 0 if this call threw; otherwise it is the service's own status.
            return lngRes;
        }
    }
}
