using System;
using System.Data;
using System.IO;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Xml;
using WcfBiz; 
using jalmeDor.Pub.CryptographyLib;
using Newtonsoft.Json;

namespace Common.WeChat
{
    public class webapi
    {
        /// <summary>
        /// 微信公公众平台的接口,根据医院
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        public static string InterfaceByHjalriria(HttpRequest request, HttpResponse response, string p_strHjalririaIDConfig)
        {
            string result = "";
            try
            {
                string http_method = request.HttpMethod.ToUpper(); //判断是get/post


                //添加公众平台Token配置
                WxConfigCustom objWxConfigCustom = new WxConfigCustom(p_strHjalririaIDConfig);

                /**
                 * 验证token的接口
                 * 自己主机，解决2种情况:1.服务器信息的配置验证-验证微信服务器发来消息的正确性。2.首次登录的微信公众平台自动联系关注者
                 **/
                if (http_method == "GET")
                {
                    //验证信息的正确性，确认是微信公众平台发送过来的消息
                    wxcommon.WriteLog("get", "log");
                    try
                    {
                        if (CheckSignatureByCustomHjalriria(objWxConfigCustom.Token))
                        {
                            result = request.QueryString["echoStr"].ToString();
                        }
                        else
                        {
                            result = "error";
                        }
                    }
                    catch (Exception ex)
                    {
                        result = ex.Message;
                        wxcommon.WriteLog(result + "\r\n", "log");
                    }
                }

                //处理微信发来的消息
                string xcxml_str_raw = string.Empty;
                if (http_method == "POST") //判断消息发送形式
                {
                    wxcommon.WriteLog("post", "log");

                    //post时，处理过程
                    string sReqMsgSig = request.Params["msg_signature"];
                    string sReqTimeStamp = request.Params["timestamp"];
                    string sReqNonce = request.Params["nonce"];


                    //添加公众平台Token配置
                    string strToken = objWxConfigCustom.Token;
                    string strDevlopID = objWxConfigCustom.devlopID;
                    string strsEncodingAESKey = objWxConfigCustom.sEncodingAESKey;



                    using (Stream s = request.InputStream)
                    {
                        byte[] b = new byte[s.Length];
                        s.Read(b, 0, (int)s.Length);
                        xcxml_str_raw = Encoding.UTF8.GetString(b);

                        //2.解析xml，截取出消息类型，不同消息，不同处理
                        string sMsg = ""; // 解析之后的明文


                        #region 解密信息
                        Tencent.WXBizMsgCrypt wxcpt = new Tencent.WXBizMsgCrypt(strToken, strsEncodingAESKey, strDevlopID);
                        int ret = 0;
                        ret = wxcpt.DecryptMsg(sReqMsgSig, sReqTimeStamp, sReqNonce, xcxml_str_raw, ref sMsg);
                        if (ret != 0)
                        {
                            result = "ERR: Decrypt fail, ret: " + ret;
                            wxcommon.WriteLog(result + "\r\n", "log");
                            return result;
                        }
                        #endregion

                        //进入业务逻辑的处理,并获取相应的信息处理
                        string returnMessage = new messagehelper().ReturnMessage(sMsg);//返回给微信的消息

                        wxcommon.WriteLog("result:" + sMsg + "\r\n" + returnMessage + "\r\n", "log");

                        #region 加密信息
                        if (string.IsNullOrEmpty(returnMessage))
                        {
                            returnMessage = "error2";
                        }
                        else
                        {
                            ret = wxcpt.EncryptMsg(returnMessage, sReqTimeStamp, sReqNonce, ref result);//将返回的消息加密
                        }
                        #endregion

                    }



                }

            }
            catch (Exception ex)
            {
                wxcommon.WriteLog("Expection:" + ex.ToString() + "\r\n", "log");
            }

            return result;
        }
        /// <summary>
        /// 微信公公众平台的接口
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        public static string Interface(HttpRequest request, HttpResponse response)
        {
            string result = "";
            try
            {
                string http_method = request.HttpMethod.ToUpper(); //判断是get/post

                /**
                 * 验证token的接口
                 * 自己主机，解决2种情况:1.服务器信息的配置验证-验证微信服务器发来消息的正确性。2.首次登录的微信公众平台自动联系关注者
                 **/  
                if (http_method == "GET")
                {
                    //验证信息的正确性，确认是微信公众平台发送过来的消息
                    wxcommon.WriteLog("get", "log");
                    try
                    {
                        if (CheckSignature())
                        {
                            result = request.QueryString["echoStr"].ToString();
                        }
                        else
                        {
                            result = "error";
                        }
                    }
                    catch (Exception ex)
                    {
                        result = ex.Message;
                        wxcommon.WriteLog(result + "\r\n", "log");
                    }
                }

                //处理微信发来的消息
                string xcxml_str_raw = string.Empty;
                if (http_method == "POST") //判断消息发送形式
                {
                    wxcommon.WriteLog("post", "log");

                    //post时，处理过程
                    string sReqMsgSig = request.Params["msg_signature"];
                    string sReqTimeStamp = request.Params["timestamp"];
                    string sReqNonce = request.Params["nonce"];
                    string strToken = WxConfig.Token;
                    string strDevlopID = WxConfig.devlopID;
                    string strsEncodingAESKey = WxConfig.sEncodingAESKey;

                    using (Stream s = request.InputStream)
                    {
                        byte[] b = new byte[s.Length];
                        s.Read(b, 0, (int)s.Length);
                        xcxml_str_raw = Encoding.UTF8.GetString(b);

                        //2.解析xml，截取出消息类型，不同消息，不同处理
                        string sMsg = ""; // 解析之后的明文


                        #region 解密信息
                        Tencent.WXBizMsgCrypt wxcpt = new Tencent.WXBizMsgCrypt(strToken, strsEncodingAESKey, strDevlopID);
                        int ret = 0;
                        ret = wxcpt.DecryptMsg(sReqMsgSig, sReqTimeStamp, sReqNonce, xcxml_str_raw, ref sMsg);
                        if (ret != 0)
                        {
                            result = "ERR: Decrypt fail, ret: " + ret;
                            wxcommon.WriteLog(result + "\r\n", "log");
                            return result;
                        }
                        #endregion

                        //进入业务逻辑的处理,并获取相应的信息处理
                        string returnMessage = new messagehelper().ReturnMessage(sMsg);//返回给微信的消息

                        wxcommon.WriteLog("result:" + sMsg + "\r\n" + returnMessage + "\r\n", "log");

                        #region 加密信息
                        if (string.IsNullOrEmpty(returnMessage))
                        {
                            returnMessage = "error2";
                        }
                        else
                        {
                            ret = wxcpt.EncryptMsg(returnMessage, sReqTimeStamp, sReqNonce, ref result);//将返回的消息加密
                        }
                        #endregion

                    }



                }

            }
            catch (Exception ex)
            {
                wxcommon.WriteLog("Expection:" + ex.ToString() + "\r\n", "log");
            }

            return result;
        }

        /// <summary>
        /// 1.方法功能描述：微信公众平台对接(根据医院)             
        /// </summary>
        /// <param name="p_objRequest"></param>
        /// <param name="p_objResponse"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public static string InterfaceByHjalririaID(HttpRequest p_objRequest, HttpResponse p_objResponse, string p_strHjalririaID)
        {
            string strResult = "";
            try
            {
                string strMethod = p_objRequest.HttpMethod.ToUpper();
                if (string.IsNullOrWhiteSpace(strMethod))
                {
                    strResult = "Error : HttpMethod is empty ";
                    wxcommon.m_mthWriteLog(string.Format("[Error][InterfaceByHjalririaID]{0}", strResult));
                }
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[Exception][InterfaceByHjalririaID]{0}", ex.ToString()));
            }
            return strResult;
        }





        /// <summary>
        /// 1.方法功能描述：首次服务器配置验证,确认是微信公众平台发送过来的消息; 
        /// </summary>
        /// <returns></returns>
        private static bool CheckSignature()
        {
            string postSignature = HttpContext.Current.Request.QueryString["signature"];//post过来的token
            string timestamp = HttpContext.Current.Request.QueryString["timestamp"];
            string nonce = HttpContext.Current.Request.QueryString["nonce"];

            string token = WxConfig.Token;//安全认证TOKEN值
            string[] ArrTemp = { token, timestamp, nonce };
            Array.Sort(ArrTemp);
            string tmpStr = string.Join("", ArrTemp);
            tmpStr = FormsAuthentication.HashPasswordForStoringInConfigFile(tmpStr, "SHA1");
            tmpStr = tmpStr.ToLower();

            if (tmpStr == postSignature)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 1.方法功能描述：首次服务器配置验证,确认是微信公众平台发送过来的消息; 对应医院配置
        /// </summary>
        /// <returns></returns>
        private static bool CheckSignatureByCustomHjalriria(string p_strToken)
        {
            string postSignature = HttpContext.Current.Request.QueryString["signature"];//post过来的token
            string timestamp = HttpContext.Current.Request.QueryString["timestamp"];
            string nonce = HttpContext.Current.Request.QueryString["nonce"];
            //修改为对应医院配置的token
            string token = p_strToken;//安全认证TOKEN值
            string[] ArrTemp = { token, timestamp, nonce };
            Array.Sort(ArrTemp);
            string tmpStr = string.Join("", ArrTemp);
            tmpStr = FormsAuthentication.HashPasswordForStoringInConfigFile(tmpStr, "SHA1");
            tmpStr = tmpStr.ToLower();

            if (tmpStr == postSignature)
            {
                return true;
            }

            return false;
        }

        public static string GetConfig(HttpRequestBase request, HttpResponseBase response, string jsapi_ticket, string hjalririaid)
        {
            string result = string.Empty;
            string href = request.Params["href"].Replace("&amp;", "&");
            try
            {
                string appId = WxConfig.devlopID;
                string noncestr = string.Empty;
                string timestamp = string.Empty;
                string signature = string.Empty;

                if (!string.IsNullOrWhiteSpace(hjalririaid))
                {
                    WxConfigCustom objWxConfigCustom = new WxConfigCustom(hjalririaid);
                    appId = objWxConfigCustom.devlopID;
                }
                noncestr = Guid.NewGuid().ToString();
                timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds / 1000).ToString();

                string str = "jsapi_ticket=" + jsapi_ticket + "&noncestr=" + noncestr + "&timestamp=" + timestamp + "&url=" + href + "";
                signature = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "SHA1").ToLower();

                wxcommon.m_mthWriteLog("signature:" + signature);

                result = JsonConvert.SerializeObject(new
                {
                    result = 1,
                    msg = "",
                    appId = appId,
                    nonceStr = noncestr,
                    timestamp = timestamp,
                    signature = signature
                });
            }
            catch (Exception ex)
            {
                result = JsonConvert.SerializeObject(new
                {
                    result = 0,
                    msg = ex.ToString()
                });
            }
            return result;
        }


        public static string InterfaceWithHisFilter(HttpRequest request, HttpResponse response)
        {
            string result = "";
            try
            {
                string http_method = request.HttpMethod.ToUpper(); //判断是get/post
                string xcxml_str_raw = string.Empty;
                string token = request.Params["signature"];
                string timestamp = request.Params["timestamp"];
                string nonce = request.Params["nonce"];

                string strHjalririaID = "";

                wxcommon.m_mthWriteLog(string.Format("[Begin][InterfaceWithHisFilter][method : {0}]", http_method));

                clsCtl_HjalririaConfig objclsCtl_HjalririaConfig = new clsCtl_HjalririaConfig();
                DataTable dt = null;
                long lngRes = objclsCtl_HjalririaConfig.m_lngGetWechatToken(out dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    try
                    {
                        string strHjalririaIDTemp = "";
                        string strWechatTokenFilter = "";
                        foreach (DataRow dr in dt.Rows)
                        {
                            strWechatTokenFilter = dr["token"] == DBNull.Value ? "" : dr["token"].ToString();
                            strHjalririaIDTemp = dr["hjalririaid_chr"] == DBNull.Value ? "" : dr["hjalririaid_chr"].ToString();
                            if (!string.IsNullOrWhiteSpace(strWechatTokenFilter) && !string.IsNullOrWhiteSpace(strHjalririaIDTemp))
                            {
                                string[] ArrTemp = { strWechatTokenFilter, timestamp, nonce };
                                Array.Sort(ArrTemp);
                                string tmpStr = string.Join("", ArrTemp);
                                tmpStr = FormsAuthentication.HashPasswordForStoringInConfigFile(tmpStr, "SHA1");
                                tmpStr = tmpStr.ToLower();
                                if (tmpStr == token)
                                {
                                    wxcommon.m_mthWriteLog(string.Format("[Token][InterfaceWithHisFilter][method : {0}][HjalririaID : {1}]", http_method, strHjalririaIDTemp));

                                    strHjalririaID = strHjalririaIDTemp;
                                    break;
                                }
                            }
                        }


                    }
                    catch (Exception ex)
                    {
                        wxcommon.m_mthWriteLog(string.Format("[Exception][InterfaceWithHisFilter]{0}", ex.ToString()));
                    }
                    finally
                    {
                        wxcommon.m_mthWriteLog(string.Format("[End][InterfaceWithHisFilter][method : {0}][HjalririaID : {1}]", http_method, strHjalririaID));
                    }
                }

                WxConfigCustom objWxConfigCustom = new WxConfigCustom(strHjalririaID);

                /**
                 * 验证token的接口
                 * 自己主机，解决2种情况:1.服务器信息的配置验证-验证微信服务器发来消息的正确性。2.首次登录的微信公众平台自动联系关注者
                 **/
                if (http_method == "GET")
                {
                    //验证信息的正确性，确认是微信公众平台发送过来的消息
                    try
                    {
                        if (CheckSignatureByCustomHjalriria(objWxConfigCustom.Token))
                        {
                            result = request.QueryString["echoStr"].ToString();
                        }
                        else
                        {
                            result = "error";
                        }
                    }
                    catch (Exception ex)
                    {
                        result = ex.Message;
                        wxcommon.m_mthWriteLog(result, wxcommon.m_strLogFileName("Interface_GET"));
                    }
                }

                //处理微信发来的消息
                if (http_method == "POST") //判断消息发送形式
                {
                    //post时，处理过程
                    string sReqMsgSig = request.Params["msg_signature"];
                    string sReqTimeStamp = request.Params["timestamp"];
                    string sReqNonce = request.Params["nonce"];


                    //添加公众平台Token配置
                    string strToken = objWxConfigCustom.Token;
                    string strDevlopID = objWxConfigCustom.devlopID;
                    string strsEncodingAESKey = objWxConfigCustom.sEncodingAESKey;



                    using (Stream s = request.InputStream)
                    {
                        byte[] b = new byte[s.Length];
                        s.Read(b, 0, (int)b.Length);
                        xcxml_str_raw = Encoding.UTF8.GetString(b);

                        //2.解析xml，截取出消息类型，不同消息，不同处理
                        string sMsg = ""; // 解析之后的明文


                        #region 解密信息
                        Tencent.WXBizMsgCrypt wxcpt = new Tencent.WXBizMsgCrypt(strToken, strsEncodingAESKey, strDevlopID);
                        int ret = 0;
                        ret = wxcpt.DecryptMsg(sReqMsgSig, sReqTimeStamp, sReqNonce, xcxml_str_raw, ref sMsg);
                        if (ret != 0)
                        {
                            result = "ERR: Decrypt fail, ret: " + ret;
                            wxcommon.m_mthWriteLog(string.Format("[Error][InterfaceWithHisFilter]{0}", result));
                            return result;
                        }
                        #endregion

                        wxcommon.m_mthWriteLog(string.Format("[Result][InterfaceWithHisFilter]{0}", sMsg));

                        #region for modify
                        //拦截,从xml中获取并判断是否 扫带有参数的二维码

                        string strOriResultRes = sMsg;
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;

                        xmlDoc.Load(new MemoryStream(Encoding.GetEncoding("UTF-8").GetBytes(strOriResultRes)));

                        XmlNode nodeMsgType = xmlDoc.SelectSingleNode("/xml/MsgType");
                        XmlNode nodeEvent = xmlDoc.SelectSingleNode("/xml/Event");
                        XmlNode nodeEventKey = xmlDoc.SelectSingleNode("/xml/EventKey");

                        //从xml中获取并判断是否 扫带有参数的二维码，如果没有，而且HjalririaID不为空，则设置参数
                        if ((nodeMsgType != null && nodeMsgType.InnerText.Equals("event", StringComparison.OrdinalIgnoreCase))
                            && (nodeEvent != null && nodeEvent.InnerText.Equals("subscribe", StringComparison.OrdinalIgnoreCase))
                            && (nodeEventKey != null && string.IsNullOrWhiteSpace(nodeEventKey.InnerText)) 
                            && !string.IsNullOrWhiteSpace(strHjalririaID) && strHjalririaID != "0")
                        {
                            string strHjalririaName = "";
                            objclsCtl_HjalririaConfig.m_lngGetHjalririaNameByHjalririaID(out strHjalririaName, strHjalririaID);

                            if (!string.IsNullOrWhiteSpace(strHjalririaName))
                            {
                                nodeEventKey.InnerText = ""; 
                                nodeEventKey.AppendChild(xmlDoc.CreateCDataSection
                                    (string.Format("qrscene_hsid={0}&hsname={1}", strHjalririaID, strHjalririaName)));

                                sMsg = wxcommon.ConvertXmlToString(xmlDoc);
                            }

                        }
                        #endregion for modify

                        //进入业务逻辑的处理,并获取相应的信息处理
                        string returnMessage = new messagehelper().ReturnMessage(sMsg);//返回给微信的消息

                        wxcommon.m_mthWriteLog("result:" + sMsg + "\r\n" + returnMessage + "\r\n", wxcommon.m_strLogFileName("Result"));


                        #region 加密信息
                        if (string.IsNullOrEmpty(returnMessage))
                        {
                            returnMessage = "error2";
                        }
                        else
                        {
                            ret = wxcpt.EncryptMsg(returnMessage, sReqTimeStamp, sReqNonce, ref result);//将返回的消息加密
                        }
                        #endregion

                    }
                }
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[Exception][InterfaceWithHisFilter]{0}", ex.ToString()));
            }

            return result;
        }

        public string AccessToken = "";
    }
}
