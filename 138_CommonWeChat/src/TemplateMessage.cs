/*
 * Builds WeChat template-message payloads as anonymous objects, serializes them with Json.NET and
 * posts them to the template send endpoint through wxcommon.webRequestPost. The methods outside
 * the region use the shared wxcommon.GetAccessToken() token and have no exception handling, so
 * failures reach the caller. Each of them writes the raw response to the msglog log. The region
 * methods each read a template id from WxConfigCustom for a hjalriria config key, fill in their
 * own keyword layout, and hand both to WxBaseSendInfo. WxBaseSendInfo checks the recipient and
 * template id, fetches that hjalriria's token and posts. Every region method logs its entry, its
 * inputs and its exit, and it logs any exception instead of throwing it.
 */
using System;
using Newtonsoft.Json;

namespace Common.WeChat
{
    /// <summary>
    /// These are static helpers that post template messages to the WeChat template send endpoint.
    /// The methods before the region use fixed template ids and the shared access token. Those
    /// inside the region take the template id and token from each hjalriria's configuration.
    /// </summary>
    public class TemplateMessage
    {
        //购买成功
        public static void SendGoumaichenggong(string touser, string url, string datafirst, string datakeyword1, string datakeyword2, string datakeyword3, string datakeyword4, string dataremark, string topcolor = "#74bc00", string textcolor = "#111E3F")
        {
            string strContent = "";
            // The token is fetched and the body serialized before the POST is made. Each
            // anonymous-object property name is sent as its JSON key, so first, keyword1 to
            // keyword4 and remark must keep these exact names. keyword2 gets 元 appended, so
            // callers pass the bare amount: "128.00" is sent as "128.00元", and a null amount
            // concatenates to just "元". All six fields share textcolor, while topcolor is sent
            // once at the top level.
            strContent = wxcommon.webRequestPost("https://api.weixin.qq.com/cgi-bin/message/template/send?access_token=" + wxcommon.GetAccessToken(), JsonConvert.SerializeObject(new
            {
                touser = touser,
                url = url,
                template_id = "aDOoS9aRJizV8rX1fUltfgUjVfbn_qeA7UsySDh45v8",
                topcolor = topcolor,
                data = new
                {
                    first = new
                    {
                        value = datafirst,
                        color = textcolor
                    },
                    keyword1 = new
                    {
                        value = datakeyword1,
                        color = textcolor
                    },
                    keyword2 = new
                    {
                        value = datakeyword2 + "元",
                        color = textcolor
                    },
                    keyword3 = new
                    {
                        value = datakeyword3,
                        color = textcolor
                    },
                    keyword4 = new
                    {
                        value = datakeyword4,
                        color = textcolor
                    },
                    remark = new
                    {
                        value = dataremark,
                        color = textcolor
                    },
                }
            }));

            // The response body is written under msglog behind a DateTime.Now.ToString() prefix,
            // whose format follows the current culture. The method returns nothing, so this log
            // line is the only record of what WeChat answered. If the token lookup or the POST
            // throws, this line is never reached.
            wxcommon.WriteLog("[" + DateTime.Now.ToString() + "]" + strContent, "msglog");
        }

        //视频会诊通知
        public static void SendYchzNotice(string p_strTouser, string strCard, string yyid
                , string doctid, string strToShow)
        {
            string p_strTemp_Id = "";
            // The template id comes from the configuration of hjalriria yyid. The access token,
            // though, comes from the shared wxcommon.GetAccessToken(), not from that hjalriria's
            // configuration as in WxBaseSendInfo.
            p_strTemp_Id = new WxConfigCustom(yyid).strShiPinSendInfo;
            // strToShow is split on '-' four separate times, and parts 0 to 3 are used. It must
            // hold at least four parts, or the indexing throws IndexOutOfRangeException before
            // anything is posted. For example, "A-B-C-D" gives a first line of "A医生对你发起视频会诊通知",
            // keyword1 "B", keyword2 "C" and keyword3 "点击进入D视频会诊". Parts after the fourth are
            // ignored, and a value that itself contains '-' is cut at that hyphen.
            string pp = string.Format("{0}医生对你发起视频会诊通知"
                , strToShow.Split('-')[0].ToString());
            string p = string.Format("{0}"
                , strToShow.Split('-')[1].ToString());
            string ppp = string.Format("{0}"
                , strToShow.Split('-')[2].ToString());
            string pppp = string.Format("点击进入{0}视频会诊"
                , strToShow.Split('-')[3].ToString());
            string strContent = "";
            // This payload sends no url or topcolor. Instead, the miniprogram block points into
            // the mini program page. strCard and doctid are concatenated with no separator, so
            // strCard "123" and doctid "45" give "parms=12345". The four field colors are fixed to
            // #111E3F rather than taken from a parameter.
            strContent = wxcommon.webRequestPost("https://api.weixin.qq.com/cgi-bin/message/template/send?access_token=" + wxcommon.GetAccessToken(), JsonConvert.SerializeObject(new
            {
                touser = p_strTouser,
                template_id = p_strTemp_Id,
                miniprogram = new
                {
                    appid = "YOUR_MINIPROGRAM_APPID",
                    pagepath = "pages/index/index?parms=" + strCard + doctid
                },
                data = new
                {
                    first = new
                    {
                        value = pp,
                        color = "#111E3F"
                    },
                    keyword1 = new
                    {
                        value = p,
                        color = "#111E3F"
                    },
                    keyword2 = new
                    {
                        value = ppp,
                        color = "#111E3F"
                    },
                    keyword3 = new
                    {
                        value = pppp,
                        color = "#111E3F"
                    },
                }
            }));

            // The response is logged the same way as in the other older senders. The config
            // lookup, the split and the POST above it all run unguarded, so any failure among them
            // propagates to the caller before this line.
            wxcommon.WriteLog("[" + DateTime.Now.ToString() + "]" + strContent, "msglog");
        }

        //新订单提醒
        public static void SendXindingdan(string touser, string url, string datafirst, string datatradeDateTime, string dataorderType, string datacustomerInfo, string dataorderItemData, string dataremark, string topcolor = "#74bc00", string textcolor = "#111E3F")
        {
            string strContent = "";
            // This template uses named fields rather than numbered keywords. Each property name
            // here becomes the JSON key unchanged, so renaming tradeDateTime, orderType,
            // customerInfo, orderItemName or orderItemData changes what the template receives.
            // orderItemName is a fixed label (受益人), and dataorderItemData supplies the value shown
            // with it. The caller's other strings pass through unchanged.
            strContent = wxcommon.webRequestPost("https://api.weixin.qq.com/cgi-bin/message/template/send?access_token=" + wxcommon.GetAccessToken(), JsonConvert.SerializeObject(new
            {
                touser = touser,
                url = url,
                template_id = "de7gI61sZxaXoRGcorYCFkhzXCMQTCFedToWmu_OOmA",
                topcolor = topcolor,
                data = new
                {
                    first = new
                    {
                        value = datafirst,
                        color = textcolor
                    },
                    tradeDateTime = new
                    {
                        value = datatradeDateTime,
                        color = textcolor
                    },
                    orderType = new
                    {
                        value = dataorderType,
                        color = textcolor
                    },
                    customerInfo = new
                    {
                        value = datacustomerInfo,
                        color = textcolor
                    },
                    orderItemName = new
                    {
                        value = "受益人",
                        color = textcolor
                    },
                    orderItemData = new
                    {
                        value = dataorderItemData,
                        color = textcolor
                    },
                    remark = new
                    {
                        value = dataremark,
                        color = textcolor
                    },
                }
            }));

            // The response is logged under msglog with a timestamp prefix. Nothing is returned, so
            // callers that need to know the outcome must read that log.
            wxcommon.WriteLog("[" + DateTime.Now.ToString() + "]" + strContent, "msglog");
        }

        //服务完成通知
        public static void SendFuwuwancheng(string touser, string url, string datafirst, string datakeyword1, string datakeyword2, string dataremark, string topcolor = "#74bc00", string textcolor = "#111E3F")
        {
            string strContent = "";
            // This is the smallest of the fixed-id payloads: first, two keywords and remark. All
            // four are passed through without any unit or prefix, and all four use textcolor. With
            // the defaults, topcolor is #74bc00 and the text is #111E3F.
            strContent = wxcommon.webRequestPost("https://api.weixin.qq.com/cgi-bin/message/template/send?access_token=" + wxcommon.GetAccessToken(), JsonConvert.SerializeObject(new
            {
                touser = touser,
                url = url,
                template_id = "Z_4pFRBu48dLrxeCmrpRt3y33WGMrFr5dsPK3nw1ysw",
                topcolor = topcolor,
                data = new
                {
                    first = new
                    {
                        value = datafirst,
                        color = textcolor
                    },
                    keyword1 = new
                    {
                        value = datakeyword1,
                        color = textcolor
                    },
                    keyword2 = new
                    {
                        value = datakeyword2,
                        color = textcolor
                    },
                    remark = new
                    {
                        value = dataremark,
                        color = textcolor
                    },
                }
            }));

            // Exceptions from the token lookup or the POST are not caught here, so a caller that
            // sends several notices in a row stops at the first failure unless it catches them
            // itself.
            wxcommon.WriteLog("[" + DateTime.Now.ToString() + "]" + strContent, "msglog");
        }

        //订单确认通知
        public static void SendDingdanqueren(string touser, string url, string datafirst, string datakeyword1, string datakeyword2, string datakeyword3, string dataremark, string topcolor = "#74bc00", string textcolor = "#111E3F")
        {
            string strContent = "";
            // This has the same shape as SendGoumaichenggong without keyword4. keyword2 again gets
            // 元 appended, so callers pass the bare number: "50" becomes "50元", while passing "50元"
            // would give "50元元".
            strContent = wxcommon.webRequestPost("https://api.weixin.qq.com/cgi-bin/message/template/send?access_token=" + wxcommon.GetAccessToken(), JsonConvert.SerializeObject(new
            {
                touser = touser,
                url = url,
                template_id = "r-hpoJSgib7uomBJ9y8aHDFgPpOQfxUE3-3JXMPvSLg",
                topcolor = topcolor,
                data = new
                {
                    first = new
                    {
                        value = datafirst,
                        color = textcolor
                    },
                    keyword1 = new
                    {
                        value = datakeyword1,
                        color = textcolor
                    },
                    keyword2 = new
                    {
                        value = datakeyword2 + "元",
                        color = textcolor
                    },
                    keyword3 = new
                    {
                        value = datakeyword3,
                        color = textcolor
                    },
                    remark = new
                    {
                        value = dataremark,
                        color = textcolor
                    },
                }
            }));

            // The response is written with the same msglog prefix as the other fixed-id senders,
            // so lines from different notices can only be told apart by their content.
            wxcommon.WriteLog("[" + DateTime.Now.ToString() + "]" + strContent, "msglog");
        }

        //评价提醒
        public static void SendPingjia(string touser, string url, string datafirst, string datakeyword1, string datakeyword2, string datakeyword3, string datakeyword4, string datakeyword5, string dataremark, string topcolor = "#74bc00", string textcolor = "#111E3F")
        {
            string strContent = "";
            // Five numbered keywords plus first and remark are all sent unchanged. With the
            // default arguments, every field is #111E3F and topcolor is #74bc00.
            strContent = wxcommon.webRequestPost("https://api.weixin.qq.com/cgi-bin/message/template/send?access_token=" + wxcommon.GetAccessToken(), JsonConvert.SerializeObject(new
            {
                touser = touser,
                url = url,
                template_id = "laB55qbFKjNcimJAjEK_pp0BEMh8tBifei46tt-sUcQ",
                topcolor = topcolor,
                data = new
                {
                    first = new
                    {
                        value = datafirst,
                        color = textcolor
                    },
                    keyword1 = new
                    {
                        value = datakeyword1,
                        color = textcolor
                    },
                    keyword2 = new
                    {
                        value = datakeyword2,
                        color = textcolor
                    },
                    keyword3 = new
                    {
                        value = datakeyword3,
                        color = textcolor
                    },
                    keyword4 = new
                    {
                        value = datakeyword4,
                        color = textcolor
                    },
                    keyword5 = new
                    {
                        value = datakeyword5,
                        color = textcolor
                    },
                    remark = new
                    {
                        value = dataremark,
                        color = textcolor
                    },
                }
            }));
            // One GetAccessToken() call and one POST are made per send. The response lands in
            // msglog only if both succeed.
            wxcommon.WriteLog("[" + DateTime.Now.ToString() + "]" + strContent, "msglog");
        }
        #region wx基类 添加不同医院配置群发消息
        /// <param name="p_objData">内容赋值实体类类型</param>
        public static void WxBaseSendInfo(string p_strToUser, string p_strUrl, string p_strTemplateId, object p_objData,string p_strTempHjalriria, string p_strTopColor = "#74bc00")
        {

            // The entry line here and the exit line in finally bracket each call in the log. The
            // inputs below are logged before any check, so a call that is skipped for an empty
            // template id or recipient still leaves its arguments on record.
            wxcommon.m_mthWriteLog(@"进入WxBaseSendInfo ");

            wxcommon.m_mthWriteLog(string.Format("[Log][WxBaseSendInfo][m_strHjalririaID]{0} ", p_strTempHjalriria));

            wxcommon.m_mthWriteLog(string.Format("[Log][WxBaseSendInfo][p_strToUser]{0} ", p_strToUser));
            wxcommon.m_mthWriteLog(string.Format("[Log][WxBaseSendInfo][p_strUrl]{0} ", p_strUrl));
            wxcommon.m_mthWriteLog(string.Format("[Log][WxBaseSendInfo][p_strTemplateId]{0} ", p_strTemplateId));
            try
            {
                // This check sits inside the try, so an early return still writes the exit line in
                // finally. For a hjalriria with no template configured, the log then shows only the
                // parameter lines and the exit line.
                if (string.IsNullOrEmpty(p_strTemplateId) || string.IsNullOrEmpty(p_strToUser))
                {
                    return;
                }

                // The access token is looked up per hjalriria from p_strTempHjalriria, so each
                // hjalriria posts under its own token. This differs from the older methods above,
                // which all use the shared GetAccessToken().
                string strTempAccesToken = wxcommon.GetAccessByHjalririaConfig(p_strTempHjalriria);
                // The body places p_objData under data exactly as the caller built it, so each
                // region sender decides its field names, texts and colors. This method adds
                // touser, url, template_id and topcolor at the top level. No region sender passes
                // a top color, so #74bc00 is what every one of them sends.
                string p_strData = wxcommon.webRequestPost("https://api.weixin.qq.com/cgi-bin/message/template/send?access_token=" + strTempAccesToken, JsonConvert.SerializeObject(new
                {
                    touser = p_strToUser,
                    url = p_strUrl,
                    template_id = p_strTemplateId,
                    topcolor = p_strTopColor,
                    data = p_objData
                }));
            }
            catch (Exception objEx)
            {
                // Failures from the token lookup, the serialization or the POST end here. The full
                // exception text goes to the default log, and the stack trace alone goes to the
                // file named by m_strLogFileName("Error"). Nothing is rethrown, so the caller
                // cannot distinguish a failed send from a successful one.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][WxBaseSendInfo]{0}", objEx.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][WxBaseSendInfo]{0}", objEx.StackTrace), wxcommon.m_strLogFileName("Error"));

            }
            finally
            {
                // This runs after the early return, after success and after the catch, so each
                // entry line gets a matching exit line as long as logging itself does not throw.
                wxcommon.m_mthWriteLog(@"离开WxBaseSendInfo");
            }
            

        }
        /// <summary>
        /// 挂号成功基础通知
        /// </summary>
        public static  void s_mthWxGuaHaoSendInfo(string p_strToUser, string p_strUrl, string p_strPatientName, string p_strPatientSex
            , string p_strHjalririaName, string p_strDepartment, string p_strDoctor, string p_strSeq, string strCustomHjalririaConfig, string p_strTextColor="#111E3F")
        {

            // The entry line and every input are logged before the try. They are therefore
            // recorded even if the config lookup inside the try fails.
            wxcommon.m_mthWriteLog(@"进入s_mthWxGuaHaoSendInfo ");
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][m_strHjalririaID]{0} ", strCustomHjalririaConfig));

            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strToUser]{0} ", p_strToUser));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strUrl]{0} ", p_strUrl));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strPatientName]{0} ", p_strPatientName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strPatientSex]{0} ", p_strPatientSex));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strHjalririaName]{0} ", p_strHjalririaName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strDepartment]{0} ", p_strDepartment));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strDoctor]{0} ", p_strDoctor));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strSeq]{0} ", p_strSeq));


            try
            {
                string p_strTemp_Id = "";
                // A WxConfigCustom is built from strCustomHjalririaConfig on every call, and only
                // StrGuaHaoSendInfo is read from it. If that value is null or empty,
                // WxBaseSendInfo returns without posting, and the only trace is the logged empty
                // id and the exit lines.
                p_strTemp_Id = new WxConfigCustom(strCustomHjalririaConfig).StrGuaHaoSendInfo;
                wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][strTemplateId]{0} ", p_strTemp_Id));
                // The six keywords are filled in a fixed order: name, sex, hjalriria name,
                // department, doctor, sequence number. first and remark are fixed texts. All
                // values are plain strings, so passing arguments in another order silently moves
                // them into the wrong keywords. Every field uses p_strTextColor.
                var vData = new
                {
                    first = new
                    {
                        value = "您好，您已预约挂号成功。",
                        color = p_strTextColor
                    },
                    keyword1 = new
                    {
                        value = p_strPatientName,
                        color = p_strTextColor
                    },
                    keyword2 = new
                    {
                        value = p_strPatientSex,
                        color = p_strTextColor
                    },
                    keyword3 = new
                    {
                        value = p_strHjalririaName,
                        color = p_strTextColor
                    },
                    keyword4 = new
                    {
                        value = p_strDepartment,
                        color = p_strTextColor
                    },
                    keyword5 = new
                    {
                        value = p_strDoctor,
                        color = p_strTextColor
                    },
                    keyword6 = new
                    {
                        value = p_strSeq,
                        color = p_strTextColor
                    },
                    remark = new
                    {
                        value = "请您准时到达取号。",
                        color = p_strTextColor
                    },
                };
                // The hjalriria config key is passed through so that WxBaseSendInfo fetches that
                // hjalriria's token.
                WxBaseSendInfo(p_strToUser, p_strUrl, p_strTemp_Id, vData, strCustomHjalririaConfig);
            }
            catch (Exception objEx)
            {
                // WxBaseSendInfo catches its own failures, so this catch mainly sees errors from
                // the WxConfigCustom lookup or from the logging inside the try. It logs them in
                // the same two-file way and does not rethrow.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxGuaHaoSendInfo]{0}", objEx.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxGuaHaoSendInfo]{0}", objEx.StackTrace), wxcommon.m_strLogFileName("Error"));

            }
            finally
            {
                wxcommon.m_mthWriteLog(@"离开s_mthWxGuaHaoSendInfo");
            }
        }

        /// <summary>
        /// 挂号成功基础通知
        /// </summary>
        public static void s_mthWxGuaHaoSendInfoAndMiniProgram(string p_strToUser, string p_strUrl, string p_strPatientName, string p_strPatientSex
            , string p_strHjalririaName, string p_strDepartment, string p_strDoctor, string p_strSeq, string strCustomHjalririaConfig, string strShiPinTime, string p_strTextColor = "#111E3F")
        {

            // The log tags reuse the s_mthWxGuaHaoSendInfo name. This method's entries therefore
            // appear under that tag, mixed with those of s_mthWxGuaHaoSendInfo, and are
            // distinguished only by the extra branch line written below.
            wxcommon.m_mthWriteLog(@"进入s_mthWxGuaHaoSendInfo ");
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][m_strHjalririaID]{0} ", strCustomHjalririaConfig));

            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strToUser]{0} ", p_strToUser));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strUrl]{0} ", p_strUrl));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strPatientName]{0} ", p_strPatientName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strPatientSex]{0} ", p_strPatientSex));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strHjalririaName]{0} ", p_strHjalririaName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strDepartment]{0} ", p_strDepartment));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strDoctor]{0} ", p_strDoctor));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][p_strSeq]{0} ", p_strSeq));


            try
            {
                string p_strTemp_Id = "";
                // The template id is read from the same configuration property as in
                // s_mthWxGuaHaoSendInfo. Which layout is used therefore depends only on what that
                // hjalriria has configured.
                p_strTemp_Id = new WxConfigCustom(strCustomHjalririaConfig).StrGuaHaoSendInfo;
                wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][strTemplateId]{0} ", p_strTemp_Id));
                // vData is typed as object because the two branches build anonymous types of
                // different shapes. WxBaseSendInfo takes it as object and serializes whichever one
                // was built.
                object vData = null;
                // The switch compares the configured template id as an exact string. Any hjalriria
                // configured with this one id gets the four-keyword layout without department or
                // doctor, and every other id, including an empty one, falls to the six-keyword
                // default.
                switch(p_strTemp_Id)
                {
                    case "hMEC6OxBrIKhzUqnBmVQoYTCbzWogLOkCxmVhCPFIiU":
                        {
                            // This layout leaves out department and doctor and moves the sequence
                            // number into keyword4. p_strDepartment, p_strDoctor and strShiPinTime
                            // are ignored on this path. Both first and remark are fixed texts.
                            vData = new
                            {                                
                                first = new
                                {
                                    value = "您好，您已预约成功。",
                                    color = p_strTextColor
                                },
                                keyword1=new
                                {
                                    value = p_strPatientName,
                                    color = p_strTextColor
                                },
                                keyword2=new
                                {
                                    value = p_strPatientSex,
                                    color = p_strTextColor
                                },
                                keyword3 = new
                                {
                                    value = p_strHjalririaName,
                                    color = p_strTextColor
                                },
                                keyword4 = new
                                {
                                    value = p_strSeq,
                                    color = p_strTextColor
                                },
                                remark = new
                                {
                                    value = "感谢您的使用！",
                                    color = p_strTextColor
                                },

                            };
                            // This log line marks that the special layout was chosen. The default
                            // branch writes no such line, so its absence means the six-keyword
                            // layout was sent.
                            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxGuaHaoSendInfo][AI]{0} ","小济预约乳腺癌筛查成功发送通知"));
                            break;
                        }
                    default:
                        {
                            // This is the same six-keyword layout as s_mthWxGuaHaoSendInfo except
                            // for the remark. If strShiPinTime is null or empty, the remark is the
                            // fixed arrival reminder. Otherwise the time is embedded, so "09:30"
                            // gives "请您在09:30进行视频会诊".
                            vData = new
                            {
                                first = new
                                {
                                    value = "您好，您已预约挂号成功。",
                                    color = p_strTextColor
                                },
                                keyword1 = new
                                {
                                    value = p_strPatientName,
                                    color = p_strTextColor
                                },
                                keyword2 = new
                                {
                                    value = p_strPatientSex,
                                    color = p_strTextColor
                                },
                                keyword3 = new
                                {
                                    value = p_strHjalririaName,
                                    color = p_strTextColor
                                },
                                keyword4 = new
                                {
                                    value = p_strDepartment,
                                    color = p_strTextColor
                                },
                                keyword5 = new
                                {
                                    value = p_strDoctor,
                                    color = p_strTextColor
                                },
                                keyword6 = new
                                {
                                    value = p_strSeq,
                                    color = p_strTextColor
                                },
                                remark = new
                                {
                                    value = string.IsNullOrEmpty(strShiPinTime) ? "请您准时到达取号。" : "请您在" + strShiPinTime + "进行视频会诊",
                                    color = p_strTextColor
                                },

                            };
                        }
                        break;
                }
                
                
                // Both branches reach this call with the same configured template id. The config
                // key is passed on so that the post uses this hjalriria's token. An empty id or
                // recipient ends the send quietly inside WxBaseSendInfo.
                WxBaseSendInfo(p_strToUser, p_strUrl, p_strTemp_Id, vData, strCustomHjalririaConfig);
            }
            catch (Exception objEx)
            {
                // This only sees failures raised before or outside WxBaseSendInfo, such as from
                // the WxConfigCustom lookup. They are logged under the shared
                // s_mthWxGuaHaoSendInfo tag.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxGuaHaoSendInfo]{0}", objEx.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxGuaHaoSendInfo]{0}", objEx.StackTrace), wxcommon.m_strLogFileName("Error"));

            }
            finally
            {
                wxcommon.m_mthWriteLog(@"离开s_mthWxGuaHaoSendInfo");
            }
        }
        /// <summary>
        /// 充值就诊卡成功基础通知
        /// </summary>
        public static void s_mthWxBuyCardSendInfo(string p_strToUser, string p_strUrl, string p_strPatientName, string p_strUseMoneyCardNo
            , string p_strHjalririaName, string p_strCardMny, string p_strTotalMny, string p_strBuyTime, string strCustomHjalririaConfig, string p_strTextColor = "#111E3F")
        {
            // As in the other region senders, every input is logged before the try, so the log
            // keeps the card number and amounts even when the send itself is skipped or fails.
            wxcommon.m_mthWriteLog(@"进入s_mthWxBuyCardSendInfo ");
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][m_strHjalririaID]{0} ", strCustomHjalririaConfig));

            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][p_strToUser]{0} ", p_strToUser));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][p_strUrl]{0} ", p_strUrl));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][p_strPatientName]{0} ", p_strPatientName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][p_strUseMoneyCardNo]{0} ", p_strUseMoneyCardNo));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][p_strHjalririaName]{0} ", p_strHjalririaName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][p_strCardMny]{0} ", p_strCardMny));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][p_strTotalMny]{0} ", p_strTotalMny));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][p_strBuyTime]{0} ", p_strBuyTime));
            try
            {
                string p_strTemp_Id = "";
                // Each region sender reads a different WxConfigCustom property. A hjalriria can
                // configure some notices and leave others empty, and the empty ones are skipped by
                // WxBaseSendInfo without any error.
                p_strTemp_Id = new WxConfigCustom(strCustomHjalririaConfig).StrBuyCardSendInfo;
                wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxBuyCardSendInfo][strTemplateId]{0} ", p_strTemp_Id));
                // The patient name appears twice: p_strPatientName "A" gives the first line
                // "尊敬的A您好，您已充值成功。" and also fills keyword1. The amounts in keyword3 and keyword4
                // are sent with no unit, so callers must format them as they should appear. The
                // remark places the hjalriria name in front of a fixed thank-you.
                var vData = new
                {
                    first = new
                    {
                        value = "尊敬的"+ p_strPatientName+ "您好，您已充值成功。",
                        color = p_strTextColor
                    },
                    keyword1 = new
                    {
                        value = p_strPatientName,
                        color = p_strTextColor
                    },
                    keyword2 = new
                    {
                        value = p_strUseMoneyCardNo,
                        color = p_strTextColor
                    },
                    keyword3 = new
                    {
                        value = p_strCardMny,
                        color = p_strTextColor
                    },
                    keyword4 = new
                    {
                        value = p_strTotalMny,
                        color = p_strTextColor
                    },
                    keyword5 = new
                    {
                        value = p_strBuyTime,
                        color = p_strTextColor
                    },
                    remark = new
                    {
                        value = p_strHjalririaName+ "感谢您的惠顾。",
                        color = p_strTextColor
                    },

                };
                WxBaseSendInfo(p_strToUser, p_strUrl, p_strTemp_Id, vData, strCustomHjalririaConfig);
            }
            catch (Exception objEx)
            {
                // Failures are logged to the default log and to the Error log file and then
                // swallowed, so a recharge flow that calls this continues whether or not the
                // notice went out.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxBuyCardSendInfo]{0}", objEx.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxBuyCardSendInfo]{0}", objEx.StackTrace), wxcommon.m_strLogFileName("Error"));

            }
            finally
            {
                wxcommon.m_mthWriteLog(@"离开s_mthWxBuyCardSendInfo");
            }
        }
        /// <summary>
        /// 缴费成功基础通知
        /// </summary>
        public static void s_mthWxOpdChargeSendInfo(string p_strToUser, string p_strUrl, string p_strPatientName, string p_strOrderNo
            , string p_strHjalririaName, string p_strMny, string p_strDRName, string p_strDeptName,string p_strPayTime, string strCustomHjalririaConfig, string p_strTextColor = "#111E3F")
        {
            // The entry marker and the nine inputs are written before the try. The exit marker in
            // finally closes the block in the log.
            wxcommon.m_mthWriteLog(@"进入s_mthWxOpdChargeSendInfo ");
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][m_strHjalririaID]{0} ", strCustomHjalririaConfig));

            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][p_strToUser]{0} ", p_strToUser));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][p_strUrl]{0} ", p_strUrl));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][p_strPatientName]{0} ", p_strPatientName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][p_strOrderNo]{0} ", p_strOrderNo));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][p_strHjalririaName]{0} ", p_strHjalririaName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][p_strMny]{0} ", p_strMny));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][p_strDRName]{0} ", p_strDRName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][p_strDeptName]{0} ", p_strDeptName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][p_strPayTime]{0} ", p_strPayTime));
            try
            {
                string p_strTemp_Id = "";
                // The template id for this notice is read from StrJiaoFeiChengGongID for the given
                // hjalriria. As elsewhere, an empty value means nothing is posted.
                p_strTemp_Id = new WxConfigCustom(strCustomHjalririaConfig).StrJiaoFeiChengGongID;
                wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdChargeSendInfo][strTemplateId]{0} ", p_strTemp_Id));
                // This payload has seven keywords, the most of any sender here: name, order
                // number, amount, doctor, department, hjalriria name, pay time. The hjalriria name
                // is also embedded in the remark, so a name "H" gives "缴费已成功，H祝您身体健康。". p_strMny
                // is sent with no unit appended.
                var vData = new
                {
                    first = new
                    {
                        value = "您好，您本次缴费账单消息：",
                        color = p_strTextColor
                    },
                    keyword1 = new
                    {
                        value = p_strPatientName,
                        color = p_strTextColor
                    },
                    keyword2 = new
                    {
                        value = p_strOrderNo,
                        color = p_strTextColor
                    },
                    keyword3 = new
                    {
                        value = p_strMny,
                        color = p_strTextColor
                    },
                    keyword4 = new
                    {
                        value = p_strDRName,
                        color = p_strTextColor
                    },
                    keyword5 = new
                    {
                        value = p_strDeptName,
                        color = p_strTextColor
                    },
                    keyword6 = new
                    {
                        value = p_strHjalririaName,
                        color = p_strTextColor
                    },
                    keyword7 = new
                    {
                        value = p_strPayTime,
                        color = p_strTextColor
                    },
                    remark = new
                    {
                        value = "缴费已成功，"+ p_strHjalririaName+ "祝您身体健康。",
                        color = p_strTextColor
                    },

                };
                WxBaseSendInfo(p_strToUser, p_strUrl, p_strTemp_Id, vData, strCustomHjalririaConfig);
            }
            catch (Exception objEx)
            {
                // Exceptions from the config lookup are logged twice, in full and as a stack trace
                // in the Error file. They are not rethrown.
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxOpdChargeSendInfo]{0}", objEx.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxOpdChargeSendInfo]{0}", objEx.StackTrace), wxcommon.m_strLogFileName("Error"));

            }
            finally
            {
                wxcommon.m_mthWriteLog(@"离开s_mthWxOpdChargeSendInfo");
            }
        }
        /// <summary>
        /// 缴费退款
        /// </summary>
        public static void s_mthWxOpdRefundSendInfo(string p_strToUser, string p_strUrl, string p_strOrderNo
            , string p_strHjalririaName, string p_strMny, string p_strRefundTime, string strCustomHjalririaConfig, string p_strTextColor = "#111E3F")
        {
            wxcommon.m_mthWriteLog(@"进入s_mthWxOpdRefundSendInfo ");
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdRefundSendInfo][m_strHjalririaID]{0} ", strCustomHjalririaConfig));

            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdRefundSendInfo][p_strToUser]{0} ", p_strToUser));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdRefundSendInfo][p_strUrl]{0} ", p_strUrl));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdRefundSendInfo][p_strOrderNo]{0} ", p_strOrderNo));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdRefundSendInfo][p_strHjalririaName]{0} ", p_strHjalririaName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdRefundSendInfo][p_strMny]{0} ", p_strMny));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdRefundSendInfo][p_strRefundTime]{0} ", p_strRefundTime));
            try
            {
                string p_strTemp_Id = "";
                // The refund template id comes from StrOpdRefundSendInfo. This sender takes no
                // patient name, which is why the first line below is a generic fixed text.
                p_strTemp_Id = new WxConfigCustom(strCustomHjalririaConfig).StrOpdRefundSendInfo;
                wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdRefundSendInfo][strTemplateId]{0} ", p_strTemp_Id));
                // keyword3 appends 元 to the bare amount, so "30" becomes "30元". keyword4 is always
                // the fixed text 当天, regardless of p_strRefundTime, which fills keyword2 instead.
                // The remark combines a fixed reminder with the hjalriria name.
                var vData = new
                {
                    first = new
                    {
                        value = "您好，您已成功退费",
                        color = p_strTextColor
                    },
                    keyword1 = new
                    {
                        value = p_strOrderNo,
                        color = p_strTextColor
                    },
                    keyword2 = new
                    {
                        value = p_strRefundTime,
                        color = p_strTextColor
                    },
                    keyword3 = new
                    {
                        value = p_strMny+"元",
                        color = p_strTextColor
                    },
                    keyword4 = new
                    {
                        value = "当天",
                        color = p_strTextColor
                    },
                    remark = new
                    {
                        value = "请您到时注意查收。"+ p_strHjalririaName+ "祝您身体健康。",
                        color = p_strTextColor
                    },

                };
                // The call passes the config key so that the refund notice posts under the same
                // hjalriria's token that its template id came from.
                WxBaseSendInfo(p_strToUser, p_strUrl, p_strTemp_Id, vData, strCustomHjalririaConfig);
            }
            catch (Exception objEx)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxOpdRefundSendInfo]{0}", objEx.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxOpdRefundSendInfo]{0}", objEx.StackTrace), wxcommon.m_strLogFileName("Error"));

            }
            finally
            {
                wxcommon.m_mthWriteLog(@"离开s_mthWxOpdRefundSendInfo");
            }
        }
        /// <summary>
        /// 取消挂号
        /// </summary>
        public static void s_mthWxOpdCancelRegisterSendInfo(string p_strToUser, string p_strUrl, string p_strPatientName
            , string p_strHjalririaName, string p_strDeptName, string p_strDoctorName, string p_strVisitTime, string strCustomHjalririaConfig, string p_strTextColor = "#111E3F")
        {
            // The entry marker and the seven inputs, including the visit time, are recorded before
            // any lookup.
            wxcommon.m_mthWriteLog(@"进入s_mthWxOpdCancelRegisterSendInfo ");
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdCancelRegisterSendInfo][m_strHjalririaID]{0} ", strCustomHjalririaConfig));

            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdCancelRegisterSendInfo][p_strToUser]{0} ", p_strToUser));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdCancelRegisterSendInfo][p_strUrl]{0} ", p_strUrl));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdCancelRegisterSendInfo][p_strPatientName]{0} ", p_strPatientName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdCancelRegisterSendInfo][p_strHjalririaName]{0} ", p_strHjalririaName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdCancelRegisterSendInfo][p_strDeptName]{0} ", p_strDeptName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdCancelRegisterSendInfo][p_strDoctorName]{0} ", p_strDoctorName));
            wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdCancelRegisterSendInfo][p_strVisitTime]{0} ", p_strVisitTime));
            try
            {
                string p_strTemp_Id = "";
                // The template id is read from StrCancelRegisterSendInfo. A hjalriria without this
                // value configured gets no cancellation notice, and the log shows the empty id.
                p_strTemp_Id = new WxConfigCustom(strCustomHjalririaConfig).StrCancelRegisterSendInfo;
                wxcommon.m_mthWriteLog(string.Format("[Log][s_mthWxOpdCancelRegisterSendInfo][strTemplateId]{0} ", p_strTemp_Id));
                // The keyword order differs from the registration notice: hjalriria name,
                // department, doctor and visit time, with the patient name last in keyword5.
                // Callers reusing arguments from s_mthWxGuaHaoSendInfo must reorder them. The
                // remark is a fixed text saying that the refund is returned along the original
                // payment path.
                var vData = new
                {
                    first = new
                    {
                        value = "您好，您已成功退号",
                        color = p_strTextColor
                    },
                    keyword1 = new
                    {
                        value = p_strHjalririaName,
                        color = p_strTextColor
                    },
                    keyword2 = new
                    {
                        value = p_strDeptName,
                        color = p_strTextColor
                    },
                    keyword3 = new
                    {
                        value = p_strDoctorName,
                        color = p_strTextColor
                    },
                    keyword4 = new
                    {
                        value = p_strVisitTime,
                        color = p_strTextColor
                    },
                    keyword5 = new
                    {
                        value = p_strPatientName,
                        color = p_strTextColor
                    },
                    remark = new
                    {
                        value = "退费金额已原路退回，请您到时注意查收。祝您身体健康！",
                        color = p_strTextColor
                    },

                };
                // The send goes through WxBaseSendInfo with no top color argument, so its default
                // #74bc00 is used. Like every region sender, this method reports nothing back to
                // its caller.
                WxBaseSendInfo(p_strToUser, p_strUrl, p_strTemp_Id, vData, strCustomHjalririaConfig);
            }
            catch (Exception objEx)
            {
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxOpdCancelRegisterSendInfo]{0}", objEx.ToString()));
                wxcommon.m_mthWriteLog(string.Format("[A][Exception][s_mthWxOpdCancelRegisterSendInfo]{0}", objEx.StackTrace), wxcommon.m_strLogFileName("Error"));

            }
            finally
            {
                wxcommon.m_mthWriteLog(@"离开s_mthWxOpdCancelRegisterSendInfo");
            }
        }
        #endregion

    }
}
