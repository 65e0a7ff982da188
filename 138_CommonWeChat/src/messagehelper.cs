using System;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;

namespace Common.WeChat
{
    /// <summary>
    /// 公众号消息处理：根据微信推送的明文消息生成被动回复的消息(xml)，无需回复时返回空串
    /// </summary>
    public class messagehelper
    {
        /// <summary>
        /// 1.方法功能描述：处理微信推送的消息，关注事件回复欢迎语(带参数二维码时含医院名称)
        /// </summary>
        /// <param name="p_strMsg">解密后的消息xml</param>
        /// <returns>回复给微信的消息xml,不回复为空串</returns>
        public string ReturnMessage(string p_strMsg)
        {
            string strReturn = "";
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(new MemoryStream(Encoding.UTF8.GetBytes(p_strMsg)));

                string strToUserName = m_strNodeText(xmlDoc, "/xml/ToUserName");
                string strFromUserName = m_strNodeText(xmlDoc, "/xml/FromUserName");
                string strMsgType = m_strNodeText(xmlDoc, "/xml/MsgType");
                string strEvent = m_strNodeText(xmlDoc, "/xml/Event");
                string strEventKey = m_strNodeText(xmlDoc, "/xml/EventKey");

                if (strMsgType.Equals("event", StringComparison.OrdinalIgnoreCase)
                    && strEvent.Equals("subscribe", StringComparison.OrdinalIgnoreCase))
                {
                    //扫带参数二维码关注：qrscene_hsid=..&hsname=..
                    string strHjalririaName = "";
                    if (strEventKey.StartsWith("qrscene_", StringComparison.OrdinalIgnoreCase))
                    {
                        strHjalririaName = HttpUtility.ParseQueryString(strEventKey.Substring("qrscene_".Length))["hsname"] ?? "";
                    }
                    string strContent = string.IsNullOrWhiteSpace(strHjalririaName) ? "欢迎关注！" : string.Format("欢迎关注{0}！", strHjalririaName);
                    strReturn = m_strTextMessage(strFromUserName, strToUserName, strContent);
                }
            }
            catch (Exception ex)
            {
                wxcommon.m_mthWriteLog(string.Format("[Exception][messagehelper.ReturnMessage]{0}", ex.ToString()), "", "");
            }
            return strReturn;
        }

        private static string m_strNodeText(XmlDocument p_xmlDoc, string p_strPath)
        {
            XmlNode node = p_xmlDoc.SelectSingleNode(p_strPath);
            return node == null ? "" : node.InnerText;
        }

        /// <summary>
        /// 被动回复文本消息
        /// </summary>
        private static string m_strTextMessage(string p_strToUserName, string p_strFromUserName, string p_strContent)
        {
            long lngCreateTime = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            return string.Format("<xml><ToUserName><![CDATA[{0}]]></ToUserName><FromUserName><![CDATA[{1}]]></FromUserName>"
                + "<CreateTime>{2}</CreateTime><MsgType><![CDATA[text]]></MsgType><Content><![CDATA[{3}]]></Content></xml>",
                p_strToUserName, p_strFromUserName, lngCreateTime, p_strContent);
        }
    }
}
