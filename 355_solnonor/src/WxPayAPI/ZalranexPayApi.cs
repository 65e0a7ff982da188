/*
 * Wraps a set of payment-insurance HTTP endpoints and a separate insurance-platform call. Each
 * public API method follows the same path: log entry, check required fields on the
 * ZalranexPayData, load ZalranexPayConfigCustom for the hjalriria ID, fill in IDs, nonce_str and
 * sign, then post the XML and parse the reply into a new ZalranexPayData. These methods log
 * exceptions and swallow them, so the result stays null when a check, the config load or the post
 * fails. Cloud_YBpayInfo instead posts form-encoded XML to an app-settings URL and rethrows. The
 * XML helpers turn a reply into a DataSet or DataTable, returning null on empty, unparsable or
 * tableless input.
 */
using System;
using System.Data;
using System.Xml;
using System.Web;
using System.Web.Configuration;
using Common.WeChat;

namespace WxPayAPI
{
    /// <summary>
    /// 微信医保支付接口
    /// </summary>
    public class ZalranexPayApi
    {
        /// <summary>
        /// Each API method appends its endpoint name to this base, for example "unifiedorder" or
        /// "refund".
        /// </summary>
        private const string ZalranexApiBaseUrl = "https://api.weixin.qq.com/payinsurance/";

        /// <summary>
        /// 统一下单
        /// </summary>
        public static ZalranexPayData UnifiedOrder(ZalranexPayData inputObj, string p_strCustomConfigHjalriria, string access_token, int timeOut = 15)
        {
            const string strMethod = "UnifiedOrder";
            ZalranexPayData result = null;
            string strApiUrl = ZalranexApiBaseUrl + "unifiedorder";
            // The access token goes only into the posted URL. strApiUrl, which has no token, is
            // what gets logged.
            string url = strApiUrl + "?access_token=" + access_token;
            m_mthWriteEnter(strMethod, strApiUrl, p_strCustomConfigHjalriria);
            try
            {
                // Each check throws WxPayException on the first missing key. The catch below logs
                // it and the method returns null without sending anything.
                m_mthCheckParam(inputObj, strMethod, "order_type", "缺少统一支付接口必填参数order_type");
                m_mthCheckParam(inputObj, strMethod, "body", "缺少统一支付接口必填参数body");
                m_mthCheckParam(inputObj, strMethod, "hosp_out_trade_no", "缺少统一支付接口必填参数hosp_out_trade_no");
                m_mthCheckParam(inputObj, strMethod, "hjalriria_name", "缺少统一支付接口必填参数 hjalriria_name");
                m_mthCheckParam(inputObj, strMethod, "total_fee", "缺少统一支付接口必填参数total_fee");
                m_mthCheckParam(inputObj, strMethod, "cash_fee", "缺少统一支付接口必填参数 cash_fee");
                m_mthCheckParam(inputObj, strMethod, "allow_fee_change", "缺少统一支付接口必填参数 allow_fee_change");
                m_mthCheckParam(inputObj, strMethod, "body", "缺少统一支付接口必填参数 body");
                m_mthCheckParam(inputObj, strMethod, "return_url", "缺少统一支付接口必填参数 return_url");
                m_mthCheckParam(inputObj, strMethod, "pay_type", "缺少统一支付接口必填参数 pay_type");

                // Agent and sub-merchant settings are loaded for each call from the hjalriria ID,
                // so different hjalririas can share one process.
                ZalranexPayConfigCustom config = new ZalranexPayConfigCustom(p_strCustomConfigHjalriria);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][WxPayConfigCustom][HjalririaID]{1} ", strMethod, p_strCustomConfigHjalriria), "", "");

                // notify_url is settled before m_mthSetAgentValues computes the signature, so the
                // value is already set when sign is made.
                m_mthSetNotifyUrl(inputObj, config, p_strCustomConfigHjalriria, strMethod);
                m_mthSetAgentValues(inputObj, config, true);
                // result is passed by ref and assigned inside the helper, so whatever it holds
                // when this method returns comes from there.
                m_mthPostRequest(inputObj, p_strCustomConfigHjalriria, url, strApiUrl, strMethod, timeOut, ref result);
            }
            catch (Exception ex)
            {
                // No exception escapes, so a null return is the caller's only failure signal for
                // checks, config loading and the post.
                m_mthWriteException(strMethod, ex);
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPayApi." + strMethod, "", "");
            }
            return result;
        }

        /// <summary>
        /// 退款
        /// </summary>
        public static ZalranexPayData Refund(ZalranexPayData inputObj, string p_strCustomConfigHjalriria, string access_token, int timeOut = 15)
        {
            const string strMethod = "Refund";
            ZalranexPayData result = null;
            string strApiUrl = ZalranexApiBaseUrl + "refund";
            string url = strApiUrl + "?access_token=" + access_token;
            m_mthWriteEnter(strMethod, strApiUrl, p_strCustomConfigHjalriria);
            try
            {
                // Only the refund number is checked here. Any other refund fields the endpoint
                // needs must already be set by the caller.
                m_mthCheckParam(inputObj, strMethod, "hosp_out_refund_no", "缺少统一支付接口必填参数hosp_out_refund_no");

                ZalranexPayConfigCustom config = new ZalranexPayConfigCustom(p_strCustomConfigHjalriria);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][WxPayConfigCustom][HjalririaID]{1} ", strMethod, p_strCustomConfigHjalriria), "", "");

                // Refunds also need a notify_url and fall back to the hjalriria's configured one.
                m_mthSetNotifyUrl(inputObj, config, p_strCustomConfigHjalriria, strMethod);
                m_mthSetAgentValues(inputObj, config, true);
                m_mthPostRequest(inputObj, p_strCustomConfigHjalriria, url, strApiUrl, strMethod, timeOut, ref result);
            }
            catch (Exception ex)
            {
                m_mthWriteException(strMethod, ex);
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPayApi." + strMethod, "", "");
            }
            return result;
        }

        /// <summary>
        /// 查询订单
        /// </summary>
        public static ZalranexPayData QueryOrder(ZalranexPayData inputObj, string p_strCustomConfigHjalriria, string access_token, int timeOut = 6)
        {
            // Query and close use a shorter default timeout (6) than order and refund (15). The
            // value is passed straight to HttpService.Post.
            const string strMethod = "QueryOrder";
            ZalranexPayData result = null;
            string strApiUrl = ZalranexApiBaseUrl + "queryorder";
            string url = strApiUrl + "?access_token=" + access_token;
            m_mthWriteEnter(strMethod, strApiUrl, p_strCustomConfigHjalriria);
            try
            {
                // Either identifier is enough: the query goes ahead if med_trans_id or
                // hosp_out_trade_no is set, and throws only when both are missing.
                if (!inputObj.IsSet("med_trans_id") && !inputObj.IsSet("hosp_out_trade_no"))
                {
                    wxcommon.m_mthWriteLog("[Exception][ZalranexPayApi.QueryOrder][缺少查询订单接口必填参数med_trans_id]", "", "");
                    throw new WxPayException("缺少查询订单接口必填参数med_trans_id！");
                }

                ZalranexPayConfigCustom config = new ZalranexPayConfigCustom(p_strCustomConfigHjalriria);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][WxPayConfigCustom][HjalririaID]{1} ", strMethod, p_strCustomConfigHjalriria), "", "");

                // false leaves spbill_create_ip unset. Query and close do not send a client IP,
                // while UnifiedOrder and Refund do.
                m_mthSetAgentValues(inputObj, config, false);
                m_mthPostRequest(inputObj, p_strCustomConfigHjalriria, url, strApiUrl, strMethod, timeOut, ref result);
            }
            catch (Exception ex)
            {
                m_mthWriteException(strMethod, ex);
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPayApi." + strMethod, "", "");
            }
            return result;
        }

        /// <summary>
        /// 关闭订单
        /// </summary>
        public static ZalranexPayData CloseOrder(ZalranexPayData inputObj, string p_strCustomConfigHjalriria, string access_token, int timeOut = 6)
        {
            const string strMethod = "CloseOrder";
            ZalranexPayData result = null;
            string strApiUrl = ZalranexApiBaseUrl + "closeorder";
            string url = strApiUrl + "?access_token=" + access_token;
            m_mthWriteEnter(strMethod, strApiUrl, p_strCustomConfigHjalriria);
            try
            {
                m_mthCheckParam(inputObj, strMethod, "med_trans_id", "缺少查询订单接口必填参数med_trans_id");

                ZalranexPayConfigCustom config = new ZalranexPayConfigCustom(p_strCustomConfigHjalriria);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][WxPayConfigCustom][HjalririaID]{1} ", strMethod, p_strCustomConfigHjalriria), "", "");

                m_mthSetAgentValues(inputObj, config, false);
                m_mthPostRequest(inputObj, p_strCustomConfigHjalriria, url, strApiUrl, strMethod, timeOut, ref result);
            }
            catch (Exception ex)
            {
                m_mthWriteException(strMethod, ex);
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPayApi." + strMethod, "", "");
            }
            return result;
        }

        /// <summary>
        /// 获取医保信息
        /// </summary>
        public static ZalranexPayData GetMedInfo(ZalranexPayData inputObj, string p_strCustomConfigHjalriria, string access_token, int timeOut = 6)
        {
            const string strMethod = "GetMedInfo";
            ZalranexPayData result = null;
            string strApiUrl = ZalranexApiBaseUrl + "getmedinfo";
            string url = strApiUrl + "?access_token=" + access_token;
            m_mthWriteEnter(strMethod, strApiUrl, p_strCustomConfigHjalriria);
            try
            {
                m_mthCheckParam(inputObj, strMethod, "openid", "缺少查询订单接口必填参数 openid");
                m_mthCheckParam(inputObj, strMethod, "name", "缺少查询订单接口必填参数 name");
                m_mthCheckParam(inputObj, strMethod, "idcard_md5", "缺少查询订单接口必填参数 idcard_md5");

                ZalranexPayConfigCustom config = new ZalranexPayConfigCustom(p_strCustomConfigHjalriria);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][WxPayConfigCustom][HjalririaID]{1} ", strMethod, p_strCustomConfigHjalriria), "", "");

                // Unlike the order calls, this does not go through m_mthSetAgentValues. No appid,
                // mch_id or sub IDs are added, only a fresh nonce_str and a sign made with the
                // agent key.
                inputObj.SetValue("nonce_str", GenerateNonceStr());
                inputObj.SetValue("sign", inputObj.MakeSign(config.Agentkey));
                m_mthPostRequest(inputObj, p_strCustomConfigHjalriria, url, strApiUrl, strMethod, timeOut, ref result);
            }
            catch (Exception ex)
            {
                m_mthWriteException(strMethod, ex);
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPayApi." + strMethod, "", "");
            }
            return result;
        }

        /// <summary>
        /// 获取医保绑定链接
        /// </summary>
        public static ZalranexPayData GetBindUrl(ZalranexPayData inputObj, string p_strCustomConfigHjalriria, string access_token, int timeOut = 6)
        {
            const string strMethod = "GetBindUrl";
            ZalranexPayData result = null;
            string strApiUrl = ZalranexApiBaseUrl + "getbindurl";
            string url = strApiUrl + "?access_token=" + access_token;
            m_mthWriteEnter(strMethod, strApiUrl, p_strCustomConfigHjalriria);
            try
            {
                m_mthCheckParam(inputObj, strMethod, "openid", "缺少查询订单接口必填参数 openid");
                m_mthCheckParam(inputObj, strMethod, "url", "缺少查询订单接口必填参数 url");

                ZalranexPayConfigCustom config = new ZalranexPayConfigCustom(p_strCustomConfigHjalriria);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][WxPayConfigCustom][HjalririaID]{1} ", strMethod, p_strCustomConfigHjalriria), "", "");

                // Same signing as GetMedInfo: nonce_str first, then sign over the caller's fields
                // with the agent key, with no agent or sub-merchant IDs added.
                inputObj.SetValue("nonce_str", GenerateNonceStr());
                inputObj.SetValue("sign", inputObj.MakeSign(config.Agentkey));
                m_mthPostRequest(inputObj, p_strCustomConfigHjalriria, url, strApiUrl, strMethod, timeOut, ref result);
            }
            catch (Exception ex)
            {
                m_mthWriteException(strMethod, ex);
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPayApi." + strMethod, "", "");
            }
            return result;
        }

        /// <summary>
        /// 生成时间戳（秒）
        /// </summary>
        public static string GenerateTimeStamp()
        {
            // Measures seconds from the Unix epoch in UTC, so the local time zone does not change
            // the result.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Convert.ToInt64 rounds a double to the nearest integer, with ties going to the even
            // one. For example, 100.5 seconds gives "100", 101.5 gives "102", and 101.4 gives
            // "101".
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }

        /// <summary>
        /// 生成随机串
        /// </summary>
        public static string GenerateNonceStr()
        {
            // Guid.ToString() gives 36 characters with four hyphens. Removing them leaves 32 hex
            // characters, new for each call.
            return Guid.NewGuid().ToString().Replace("-", "");
        }

        /// <summary>
        /// 医保平台接口调用
        /// </summary>
        public static void Cloud_YBpayInfo(string method_name, string xml, out DataSet dsResult, int timeOut = 60)
        {
            // dsResult starts as an empty DataSet, but it is replaced by XmlToDataSet's result,
            // which can be null for an empty or unparsable reply.
            dsResult = new DataSet();
            string url = WebConfigurationManager.AppSettings["YBURL"] + "/" + method_name;
            wxcommon.m_mthWriteLog("进入ZalranexPayApi.Cloud_YBpayInfo", "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.Cloud_YBpayInfo][URL]{0} ", url), "", "");
            try
            {
                DateTime start = DateTime.Now;
                // The XML is URL-encoded and sent as the single form field strInput, matching the
                // form content type passed to Post below.
                xml = "strInput=" + HttpUtility.UrlEncode(xml);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.Cloud_YBpayInfo][xml]{0} ", xml), "", "");
                // An empty string is passed in the hjalriria slot, so no hjalriria ID travels with
                // this call, unlike m_mthPostRequest.
                string response = HttpService.Post(xml, url, false, timeOut, "", "application/x-www-form-urlencoded");
                // The reply carries escaped markup, so &lt; and &gt; are turned back into tags
                // before logging and parsing. Other entities are left as they are.
                response = response.Replace("&lt;", "<").Replace("&gt;", ">");
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.Cloud_YBpayInfo][response]{0} ", response), "", "");
                int timeCost = (int)(DateTime.Now - start).TotalMilliseconds;
                response = response.Replace("&lt;", "<").Replace("&gt;", ">");
                dsResult = XmlToDataSet(response);
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.Cloud_YBpayInfo][url]{0} ", url), "", "");
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.Cloud_YBpayInfo][timeCost]{0} ", timeCost), "", "");
            }
            catch (Exception ex)
            {
                // Unlike the payment methods, failures here are logged and then thrown again, so
                // callers must handle exceptions themselves.
                m_mthWriteException("Cloud_YBpayInfo", ex);
                throw ex;
            }
            finally
            {
                wxcommon.m_mthWriteLog("离开ZalranexPayApi.Cloud_YBpayInfo", "", "");
            }
        }

        /// <summary>
        /// XML转DataSet
        /// </summary>
        public static DataSet XmlToDataSet(string p_strXml)
        {
            // Only the empty string is caught here. A null string fails inside parsing, and the
            // catch below turns that into null as well.
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                DataSet ds = m_dsLoadXml(p_strXml);
                // A document that parses but yields no tables also returns null, so callers see
                // one null result for empty, bad and tableless input alike.
                if (ds.Tables.Count > 0)
                {
                    return ds;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// XML转DataTable
        /// </summary>
        public static DataTable XmlToDataTable(string p_strXml, string tableName = null)
        {
            if (p_strXml == string.Empty)
            {
                return null;
            }
            try
            {
                DataSet ds = m_dsLoadXml(p_strXml);
                if (ds.Tables.Count > 0)
                {
                    // tableName matters only when there is more than one table. With one table it
                    // is ignored and that table is returned. A name that matches no table makes
                    // the indexer return null.
                    if (ds.Tables.Count > 1 && !string.IsNullOrEmpty(tableName))
                    {
                        return ds.Tables[tableName];
                    }
                    return ds.Tables[0];
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        private static DataSet m_dsLoadXml(string p_strXml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver set, the XmlDocument does not fetch external entities or DTDs that
            // the parsed text refers to.
            doc.XmlResolver = null;
            doc.LoadXml(p_strXml);
            DataSet ds = new DataSet();
            // ReadXml infers the tables and columns from the element structure. Repeated or nested
            // elements become separate tables, which is why XmlToDataTable may have to pick one by
            // name.
            ds.ReadXml(new XmlNodeReader(doc));
            return ds;
        }

        /// <summary>
        /// Writes three entry lines: the method name, the token-free API URL and the hjalriria ID,
        /// so each call's log can be tied to its config.
        /// </summary>
        private static void m_mthWriteEnter(string strMethod, string strApiUrl, string p_strCustomConfigHjalriria)
        {
            wxcommon.m_mthWriteLog("进入ZalranexPayApi." + strMethod, "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][URL]{1} ", strMethod, strApiUrl), "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][p_strCustomConfigHjalriria]{1} ", strMethod, p_strCustomConfigHjalriria), "", "");
        }

        /// <summary>
        /// Shared required-field check: it logs the message under the method name, then throws it
        /// with "！" appended. Presence is judged only by ZalranexPayData.IsSet.
        /// </summary>
        private static void m_mthCheckParam(ZalranexPayData inputObj, string strMethod, string strKey, string strMessage)
        {
            if (!inputObj.IsSet(strKey))
            {
                wxcommon.m_mthWriteLog(string.Format("[Exception][ZalranexPayApi.{0}][{1}]", strMethod, strMessage), "", "");
                throw new WxPayException(strMessage + "！");
            }
        }

        private static void m_mthSetNotifyUrl(ZalranexPayData inputObj, ZalranexPayConfigCustom config, string p_strCustomConfigHjalriria, string strMethod)
        {
            // A notify_url set by the caller is kept as is. The configured fallback applies only
            // when it is absent.
            if (!inputObj.IsSet("notify_url"))
            {
                string strHjalriria = "";
                // A hjalriria ID of "0" or an empty one is treated as no hjalriria.
                if (!string.IsNullOrEmpty(p_strCustomConfigHjalriria) && p_strCustomConfigHjalriria != "0")
                {
                    strHjalriria = p_strCustomConfigHjalriria;
                }
                // Only hjalriria 0000966 gets its own ID appended to the configured notify URL.
                // Every other hjalriria uses the configured URL unchanged.
                string strResult = p_strCustomConfigHjalriria == "0000966" ? config.Agentnotify_url + strHjalriria : config.Agentnotify_url;
                wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][strResult]{1} ", strMethod, strResult), "", "");
                inputObj.SetValue("notify_url", strResult);
            }
            // This runs after the fallback, so it throws only if notify_url is still not set by
            // IsSet's rule, for example when the config supplies nothing usable.
            m_mthCheckParam(inputObj, strMethod, "notify_url", "缺少统一支付接口必填参数 notify_url");
        }

        /// <summary>
        /// Agent-level appid and mch_id come from the Agent settings, while sub_appid and
        /// sub_mch_id come from the hjalriria's own AppId and Mchid. All four overwrite whatever
        /// the caller set.
        /// </summary>
        private static void m_mthSetAgentValues(ZalranexPayData inputObj, ZalranexPayConfigCustom config, bool blnWithClientIp)
        {
            inputObj.SetValue("appid", config.AgentAppId);
            inputObj.SetValue("mch_id", config.AgentmchId);
            inputObj.SetValue("sub_appid", config.AppId);
            inputObj.SetValue("sub_mch_id", config.Mchid);
            if (blnWithClientIp)
            {
                inputObj.SetValue("spbill_create_ip", "8.8.8.8");
            }
            // A new nonce_str on each call is set before sign, and sign is computed last with the
            // agent key after every other field here is in place.
            inputObj.SetValue("nonce_str", GenerateNonceStr());
            inputObj.SetValue("sign", inputObj.MakeSign(config.Agentkey));
        }

        private static void m_mthPostRequest(ZalranexPayData inputObj, string p_strCustomConfigHjalriria, string url, string strApiUrl, string strMethod, int timeOut, ref ZalranexPayData result)
        {
            // The signed data is turned into XML once. The same text is logged and posted, so the
            // log shows exactly what was sent.
            string xml = inputObj.ToXml();
            DateTime start = DateTime.Now;
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][xml]{1} ", strMethod, xml), "", "");
            // The hjalriria ID is passed to HttpService along with the text/xml content type.
            string response = HttpService.Post(xml, url, false, timeOut, p_strCustomConfigHjalriria, "text/xml");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][response]{1} ", strMethod, response), "", "");
            // The elapsed time is measured from before the post to after the response has been
            // logged, so it includes that log write.
            int timeCost = (int)(DateTime.Now - start).TotalMilliseconds;
            // result is assigned before FromXml runs, so if parsing throws, the caller's catch
            // still returns this object rather than null.
            result = new ZalranexPayData(p_strCustomConfigHjalriria);
            result.FromXml(response);
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][url]{1} ", strMethod, strApiUrl), "", "");
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][timeCost]{1} ", strMethod, timeCost), "", "");
            // The parsed result is turned back into XML for logging, so the log shows the fields
            // as ZalranexPayData holds them rather than the raw reply.
            wxcommon.m_mthWriteLog(string.Format("[Log][ZalranexPayApi.{0}][result]{1} ", strMethod, result.ToXml()), "", "");
        }

        private static void m_mthWriteException(string strMethod, Exception ex)
        {
            // The full exception text goes to the default log, and the stack trace is written
            // again to the log file named by m_strLogFileName("Error").
            wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPayApi.{0}]{1}", strMethod, ex.ToString()), "", "");
            wxcommon.m_mthWriteLog(string.Format("[A][Exception][ZalranexPayApi.{0}]{1}", strMethod, ex.StackTrace), wxcommon.m_strLogFileName("Error"), "");
        }
    }
}
