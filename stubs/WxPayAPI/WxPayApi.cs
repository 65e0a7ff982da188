// Stand-in for WxPayAPI.WxPayApi, the WeChat Pay (billing) service client of the WeChat Pay SDK (not in the tree).
// The payment service is not rebuilt: nothing is sent, no order is created and every answer says "not paid":
// UnifiedOrder fails (no prepay_id), OrderQuery reports trade_state NOTPAY, Refund fails, RefundQuery finds no refund.
using System;

namespace WxPayAPI
{
    public static class WxPayApi
    {
        private const string c_strStandIn = "stand-in: WeChat Pay is not available here";

        public static WxPayData UnifiedOrder(WxPayData inputObj, string p_strHjalririaID, int timeOut = 6)
        {
            WxPayData result = new WxPayData(p_strHjalririaID);
            result.SetValue("return_code", "FAIL");
            result.SetValue("return_msg", c_strStandIn);
            Log.Info("WxPayAPI.WxPayApi", "UnifiedOrder (stand-in, not paid): " + m_strOrderNo(inputObj));
            return result;
        }

        public static WxPayData OrderQuery(string p_strHjalririaID, WxPayData inputObj, int timeOut = 6)
        {
            WxPayData result = new WxPayData(p_strHjalririaID);
            result.SetValue("return_code", "SUCCESS");
            result.SetValue("return_msg", c_strStandIn);
            result.SetValue("result_code", "SUCCESS");
            result.SetValue("trade_state", "NOTPAY");
            result.SetValue("trade_state_desc", c_strStandIn);
            if (inputObj != null && inputObj.IsSet("out_trade_no"))
            {
                result.SetValue("out_trade_no", inputObj.GetValue("out_trade_no"));
            }
            if (inputObj != null && inputObj.IsSet("transaction_id"))
            {
                result.SetValue("transaction_id", inputObj.GetValue("transaction_id"));
            }
            Log.Info("WxPayAPI.WxPayApi", "OrderQuery (stand-in, not paid): " + m_strOrderNo(inputObj));
            return result;
        }

        public static WxPayData Refund(string p_strHjalririaID, WxPayData inputObj, int timeOut = 6)
        {
            WxPayData result = new WxPayData(p_strHjalririaID);
            result.SetValue("return_code", "FAIL");
            result.SetValue("return_msg", c_strStandIn);
            result.SetValue("result_code", "FAIL");
            result.SetValue("err_code_des", c_strStandIn);
            Log.Info("WxPayAPI.WxPayApi", "Refund (stand-in, nothing paid): " + m_strOrderNo(inputObj));
            return result;
        }

        public static WxPayData RefundQuery(string p_strHjalririaID, WxPayData inputObj, int timeOut = 6)
        {
            WxPayData result = new WxPayData(p_strHjalririaID);
            result.SetValue("return_code", "SUCCESS");
            result.SetValue("return_msg", c_strStandIn);
            result.SetValue("result_code", "FAIL");
            result.SetValue("err_code", "REFUNDNOTEXIST");
            result.SetValue("err_code_des", c_strStandIn);
            Log.Info("WxPayAPI.WxPayApi", "RefundQuery (stand-in, no refund): " + m_strOrderNo(inputObj));
            return result;
        }

        public static string GenerateTimeStamp()
        {
            return ZalranexPayApi.GenerateTimeStamp();
        }

        public static string GenerateNonceStr()
        {
            return ZalranexPayApi.GenerateNonceStr();
        }

        private static string m_strOrderNo(WxPayData p_objData)
        {
            return p_objData != null && p_objData.IsSet("out_trade_no") ? Convert.ToString(p_objData.GetValue("out_trade_no")) : "";
        }
    }
}
