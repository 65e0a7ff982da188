/*
 * Payment helpers: checking whether an order is paid, reading a hjalriria's point and coupon
 * switches, and forwarding WeChat refunds and refund-record creation and update to the update
 * service. The paid check goes through clsCtl_Patient; the other methods each create a fresh
 * proxy. Error handling is not uniform. The point/coupon check and the refund log and rethrow,
 * while the two refund-record methods log and swallow the exception and return their code.
 */
using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Valrilor.WebInvoking.Gui;
using System.IO;
using jalmeDor;
using jalmeDor.Pub.Utility;

namespace WcfBiz
{
public class clsCtl_Pay
{

    /// <summary>
    /// Returns 1 only when the first row's pstauts_int reads exactly "2"; a null table, no rows or
    /// any other status give 0. There is no try here, so exceptions from clsCtl_Patient reach the
    /// caller without being logged.
    /// </summary>
    public static int s_intCheckOrderPayed(string p_strOrderid, string p_strHjalriria)
    {
        int intOrderStatus = 0;
        clsCtl_Patient objPatientMethod = new clsCtl_Patient(p_strHjalriria);
        DataTable dtPayStatus = objPatientMethod.m_lngGetChufangInfoByID(p_strOrderid);
        if (dtPayStatus != null && dtPayStatus.Rows.Count > 0
            && dtPayStatus.Rows[0]["pstauts_int"].ToString() == "2")
        {
            intOrderStatus = 1;
        }
        return intOrderStatus;
    }
    /// <summary>
    /// Each flag becomes true only when its column's first-row text is exactly "1". A failed call,
    /// a code of 0 or less, or no rows leaves both false, so check lngRes as well.
    /// </summary>
    public long m_intCheckHjalririaPointAndCouponStatus(string p_strHjalririaId, out bool p_blnPoint, out bool p_blnCoupon)
    {
        p_blnPoint = false;
        p_blnCoupon = false;
        long lngRes = 0;
        try
        {
            DataTable dtResult = null;
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>().m_intCheckHjalririaPointAndCouponStatus(p_strHjalririaId, out dtResult);
            if (lngRes > 0)
            {
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    if (dtResult.Rows[0]["point_isopend"].ToString() == "1")
                    {
                        p_blnPoint = true;
                    }
                    if (dtResult.Rows[0]["coupon_isopend"].ToString() == "1")
                    {
                        p_blnCoupon = true;
                    }
                }
            }
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }

    /// <summary>
    /// Passes all arguments straight to the update service's m_lngWxRefund and returns its code.
    /// Exceptions are logged and rethrown.
    /// </summary>
    public long m_lngWxRefund(string p_strOrderNo, string p_strHjalririaId, decimal p_decRefundFee, string p_strRefundInfo, string p_strOprid, string p_strRefundid)
    {
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngWxRefund(p_strOrderNo, p_strHjalririaId, p_decRefundFee, p_strRefundInfo, p_strOprid, p_strRefundid);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update操作异常，" + e.Message);
            throw e;
        }
        return lngRes;
    }

    /// <summary>
    /// 创建微信退款记录
    /// </summary>
    /// <param name="p_strOrderNO"></param>
    /// <param name="p_strEmpID"></param>
    /// <param name="p_strMchID"></param>
    /// <param name="p_strRefundNO"></param>
    /// <param name="p_strHjalririaID"></param>
    /// <returns></returns>
    public long m_lngCreateWechatRefundRecordByHjalririaID(string p_strOrderNO, string p_strEmpID, string p_strMchID, out string p_strRefundNO, string p_strHjalririaID)
    {
        // Starts at -1 so that, if the service call throws, the logged-and-swallowed failure
        // returns -1 instead of a code.
        long lngRes = -1;
        p_strRefundNO = "";
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngCreateWechatRefundRecordByHjalririaID(p_strOrderNO, p_strEmpID, p_strMchID, out p_strRefundNO, p_strHjalririaID);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update.m_lngCreateWechatRefundRecordByHjalririaID操作异常，" + e.Message);
        }
        finally
        {
        }
        return lngRes;
    }
    /// <summary>
    /// 更新微信退款记录
    /// </summary>
    /// <param name="p_strRefundNO"></param>
    /// <param name="p_intStatus"></param>
    /// <param name="p_decRefundFee"></param>
    /// <param name="p_strRefundInfo"></param>
    /// <param name="p_strRefundID"></param>
    /// <param name="p_strHjalririaID"></param>
    /// <returns></returns>
    public long m_lngUpdateWechatRefundRecordByHjalririaID(string p_strRefundNO, int p_intStatus, decimal p_decRefundFee, string p_strRefundInfo, string p_strRefundID, string p_strHjalririaID)
    {
        // Starts at 0. A thrown exception is logged and not rethrown, so the caller sees 0 rather
        // than an exception.
        long lngRes = 0;
        try
        {
            lngRes = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Update>().m_lngUpdateWechatRefundRecordByHjalririaID(p_strRefundNO, p_intStatus, p_decRefundFee, p_strRefundInfo, p_strRefundID, p_strHjalririaID);
        }
        catch (Exception e)
        {
            clsLogText objError = new clsLogText();
            objError.LogError("连接中间件Inf_clsValrilorWebInvoking_Update.m_lngCreateWechatRefundRecordByHjalririaID操作异常，" + e.Message);
        }
        finally
        {
        }
        return lngRes;
    }

}
}
