using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace jalmeDor.Base.RabbitMQMessage.Utility
{
    /// <summary>
    /// RabbitMQ 消息收发 (RabbitMQ.Client)。
    /// 每个消息类别一个 fanout 交换机, 名称为 "类别ID_医院ID" (如 "common_0000001");
    /// 发送方把 clsMQMessage_VO 的 XML 发到该交换机, 每个在线客户端用自己的临时队列绑定所收的交换机。
    /// 服务器地址等取 App.config 的 appSettings (RabbitMQHost/RabbitMQPort/RabbitMQUser/RabbitMQPassword), 缺省连本机 127.0.0.1:5672。
    /// </summary>
    public static class clsPublic
    {
        /// <summary>
        /// 全院推送消息的类别ID
        /// </summary>
        public const string C_strCommonMsgTypeId = "common";

        private static readonly object s_objLock = new object();
        private static IConnection s_objConnection;
        private static IModel s_objListenChannel;

        #region 连接
        private static ConnectionFactory m_objCreateFactory()
        {
            ConnectionFactory factory = new ConnectionFactory();
            factory.HostName = m_strSetting("RabbitMQHost", "127.0.0.1");
            factory.Port = int.Parse(m_strSetting("RabbitMQPort", "5672"));
            factory.UserName = m_strSetting("RabbitMQUser", "guest");
            factory.Password = m_strSetting("RabbitMQPassword", "guest");
            factory.AutomaticRecoveryEnabled = true;
            return factory;
        }

        private static string m_strSetting(string p_strKey, string p_strDefault)
        {
            string strValue = ConfigurationManager.AppSettings[p_strKey];
            return string.IsNullOrEmpty(strValue) ? p_strDefault : strValue;
        }

        /// <summary>
        /// 取(必要时建立)共用连接; 连不上时抛出异常
        /// </summary>
        private static IConnection m_objGetConnection()
        {
            lock (s_objLock)
            {
                if (s_objConnection == null || !s_objConnection.IsOpen)
                {
                    s_objConnection = m_objCreateFactory().CreateConnection();
                }
                return s_objConnection;
            }
        }
        #endregion

        #region 发送
        /// <summary>
        /// 按消息类别发送 (p_strExchange = 类别ID + "_" + 医院ID)
        /// </summary>
        public static void RabbitMQSendMsgByMsgTypeId(string p_strExchange, clsMQMessage_VO p_objMsg)
        {
            m_mthPublish(p_strExchange, p_objMsg, 0);
        }

        /// <summary>
        /// 按消息类别发送, 消息在 p_intTTL 毫秒后过期 (未被收取的即丢弃)
        /// </summary>
        public static void RabbitMQSendMsgByMsgTypeId_TTL(string p_strExchange, clsMQMessage_VO p_objMsg, int p_intTTL)
        {
            m_mthPublish(p_strExchange, p_objMsg, p_intTTL);
        }

        private static void m_mthPublish(string p_strExchange, clsMQMessage_VO p_objMsg, int p_intTTL)
        {
            byte[] bytBody = Encoding.UTF8.GetBytes(p_objMsg.XmlSerializer());
            using (IModel channel = m_objGetConnection().CreateModel())
            {
                channel.ExchangeDeclare(p_strExchange, ExchangeType.Fanout, true, false, null);
                IBasicProperties props = channel.CreateBasicProperties();
                props.Persistent = true;
                props.ContentType = "text/xml";
                props.ContentEncoding = "utf-8";
                if (p_intTTL > 0)
                {
                    props.Expiration = p_intTTL.ToString();
                }
                channel.BasicPublish(p_strExchange, "", props, bytBody);
            }
        }
        #endregion

        #region 接收
        /// <summary>
        /// 开始监听本院的全院推送消息, 收到的消息以提示框显示。
        /// 连不上服务器时只记日志, 不影响主窗体。
        /// </summary>
        public static void RabbitMQListening()
        {
            try
            {
                lock (s_objLock)
                {
                    if (s_objListenChannel != null && s_objListenChannel.IsOpen)
                    {
                        return;
                    }
                }
                IModel channel = m_objGetConnection().CreateModel();
                string strExchange = C_strCommonMsgTypeId + "_" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                channel.ExchangeDeclare(strExchange, ExchangeType.Fanout, true, false, null);
                string strQueue = channel.QueueDeclare().QueueName;
                channel.QueueBind(strQueue, strExchange, "");

                // 收到消息时在界面线程显示 (提示框要在有消息循环的线程上建)
                Form frmOwner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                EventingBasicConsumer consumer = new EventingBasicConsumer(channel);
                consumer.Received += (sender, ea) =>
                {
                    clsMQMessage_VO objMsg = m_objDeserialize(Encoding.UTF8.GetString(ea.Body.ToArray()));
                    if (objMsg == null)
                    {
                        return;
                    }
                    string strText = objMsg.SendEmpName + " " + objMsg.SendDate.ToString("yyyy-MM-dd HH:mm") + Environment.NewLine + objMsg.Content;
                    if (frmOwner != null && !frmOwner.IsDisposed)
                    {
                        frmOwner.BeginInvoke(new Action(() => clsMessageBox.ShowTip(strText)));
                    }
                };
                channel.BasicConsume(strQueue, true, consumer);

                lock (s_objLock)
                {
                    s_objListenChannel = channel;
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("RabbitMQ消息监听启动失败，" + ex.Message);
            }
        }

        /// <summary>
        /// 停止监听并关闭连接
        /// </summary>
        public static void RabbitMQDispose()
        {
            lock (s_objLock)
            {
                try
                {
                    if (s_objListenChannel != null)
                    {
                        s_objListenChannel.Dispose();
                    }
                    if (s_objConnection != null)
                    {
                        s_objConnection.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    new clsLogText().LogError("RabbitMQ关闭连接失败，" + ex.Message);
                }
                s_objListenChannel = null;
                s_objConnection = null;
            }
        }

        private static clsMQMessage_VO m_objDeserialize(string p_strXml)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(clsMQMessage_VO));
                using (StringReader reader = new StringReader(p_strXml))
                {
                    return serializer.Deserialize(reader) as clsMQMessage_VO;
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("RabbitMQ消息解析失败，" + ex.Message);
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// 消息的 XML 形式 (发送的消息体, 也用于界面日志)
    /// </summary>
    public static class clsMQMessageExtension
    {
        public static string XmlSerializer(this clsMQMessage_VO p_objMsg)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(clsMQMessage_VO));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, p_objMsg);
                return writer.ToString();
            }
        }
    }
}
