using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.RabbitMQMessage.Utility
{
    /// <summary>
    /// 消息的 XML 形式: 发到 RabbitMQ 的消息体 (UTF-8), 也用于发送界面的日志
    /// </summary>
    public static class clsMQMessageXml
    {
        private static readonly XmlSerializer s_objSerializer = new XmlSerializer(typeof(clsMQMessage_VO));

        /// <summary>
        /// 消息序列化为 XML
        /// </summary>
        public static string XmlSerializer(this clsMQMessage_VO p_objMsg)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    s_objSerializer.Serialize(writer, p_objMsg);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        /// <summary>
        /// 由 XML 还原消息
        /// </summary>
        internal static clsMQMessage_VO m_objXmlDeserialize(string p_strXml)
        {
            using (StringReader reader = new StringReader(p_strXml))
            {
                return s_objSerializer.Deserialize(reader) as clsMQMessage_VO;
            }
        }
    }
}
