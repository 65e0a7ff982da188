using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace jalmeDor.Base.RabbitMQMessage.Utility
{
    /// <summary>
    /// RabbitMQ 消息发送与监听。
    /// 每个消息类别一个 fanout 交换机, 名称为 消息类别ID + "_" + 医院ID (如 "common_0000001"),
    /// 消息体为 clsMQMessage_VO 的 XML (clsMQMessageXml)。
    /// 客户端用自己的临时队列绑定全院推送消息 (common) 和本人或本人角色订阅的消息类别, 收到后在主窗口弹出提示。
    /// 服务器取 LoginFile.xml 的 RabbitMQ 节点 (HostName/Port/UserName/Password), 缺省为本机 127.0.0.1。
    /// </summary>
    public static class clsPublic
    {
        /// <summary>
        /// 全院推送消息的类别ID
        /// </summary>
        private const string C_strCommonMsgTypeId = "common";

        private static readonly object s_objLock = new object();
        private static IConnection s_objConnection;
        private static IModel s_objListenChannel;

        #region 连接
        /// <summary>
        /// 取(必要时建立)共用连接, 连不上时抛出异常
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

        /// <summary>
        /// LoginFile.xml: &lt;RabbitMQ HostName="127.0.0.1" Port="5672" UserName="guest" Password="guest" /&gt;
        /// 没有的节点或属性用缺省值 (本机, 5672, guest/guest)
        /// </summary>
        private static ConnectionFactory m_objCreateFactory()
        {
            string[] strSetArr = new clsLoginFileXML().m_strGetLoginInfoSetValue("RabbitMQ", new string[] { "HostName", "Port", "UserName", "Password" });
            ConnectionFactory factory = new ConnectionFactory();
            factory.HostName = "127.0.0.1";
            if (strSetArr != null)
            {
                if (strSetArr[0] != string.Empty) factory.HostName = strSetArr[0];
                if (strSetArr[1] != string.Empty) factory.Port = int.Parse(strSetArr[1]);
                if (strSetArr[2] != string.Empty) factory.UserName = strSetArr[2];
                if (strSetArr[3] != string.Empty) factory.Password = strSetArr[3];
            }
            return factory;
        }
        #endregion

        #region 发送
        /// <summary>
        /// 按消息类别发送
        /// </summary>
        /// <param name="p_strExchange">消息类别ID + "_" + 医院ID</param>
        /// <param name="p_objMsg">消息</param>
        public static void RabbitMQSendMsgByMsgTypeId(string p_strExchange, clsMQMessage_VO p_objMsg)
        {
            m_mthPublish(p_strExchange, p_objMsg, null);
        }

        /// <summary>
        /// 按消息类别发送, 带消息生存时间: 到时未被收取的消息由服务器丢弃
        /// </summary>
        /// <param name="p_strExchange">消息类别ID + "_" + 医院ID</param>
        /// <param name="p_objMsg">消息</param>
        /// <param name="p_intTTL">生存时间(毫秒)</param>
        public static void RabbitMQSendMsgByMsgTypeId_TTL(string p_strExchange, clsMQMessage_VO p_objMsg, int p_intTTL)
        {
            m_mthPublish(p_strExchange, p_objMsg, p_intTTL.ToString());
        }

        /// <summary>
        /// 按界面代码发送: 发到本院与该界面对应的 (有效) 消息类别
        /// </summary>
        /// <param name="p_strUICode">界面代码</param>
        /// <param name="p_objMsg">消息</param>
        public static void RabbitMQSendMsgByUICode(string p_strUICode, clsMQMessage_VO p_objMsg)
        {
            m_mthSendMsgByUICode(p_strUICode, p_objMsg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 按界面代码发送 (微信端用: 没有登录的医院, 由调用方给出医院ID)
        /// </summary>
        /// <param name="p_strUICode">界面代码</param>
        /// <param name="p_objMsg">消息</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        public static void RabbitMQSendMsgByUICodeOnlyWeiXin(string p_strUICode, clsMQMessage_VO p_objMsg, string p_strHjalririaID)
        {
            m_mthSendMsgByUICode(p_strUICode, p_objMsg, p_strHjalririaID);
        }

        private static void m_mthSendMsgByUICode(string p_strUICode, clsMQMessage_VO p_objMsg, string p_strHjalririaID)
        {
            Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
            DataTable dtbMsgUIMatch = null;
            List<clsMsgType_VO> lstMsgTypeVo = null;
            objSvc.m_lngGetMsgTypeUIMatch(p_strHjalririaID, out dtbMsgUIMatch);
            objSvc.m_lngGetMQTypeDetail(p_strHjalririaID, out lstMsgTypeVo);
            if (dtbMsgUIMatch == null || lstMsgTypeVo == null)
            {
                return;
            }
            foreach (DataRow dr in dtbMsgUIMatch.Rows)
            {
                if (dr["msg_ui_code_chr"].ToString() != p_strUICode)
                {
                    continue;
                }
                string strMsgTypeId = dr["msg_type_id_chr"].ToString();
                // 与发送界面一样, 只发有效的消息类别
                clsMsgType_VO objMsgTypeVo = lstMsgTypeVo.Find(vo => vo.MSG_TYPE_ID_CHR == strMsgTypeId && vo.STATUS_INT == "1");
                if (objMsgTypeVo != null)
                {
                    p_objMsg.msgType_VO = objMsgTypeVo;
                    m_mthPublish(objMsgTypeVo.MSG_TYPE_ID_CHR + "_" + p_strHjalririaID, p_objMsg, null);
                }
            }
        }

        /// <summary>
        /// 发布到消息类别的交换机
        /// </summary>
        /// <param name="p_strExpiration">生存时间(毫秒), null 为不过期</param>
        private static void m_mthPublish(string p_strExchange, clsMQMessage_VO p_objMsg, string p_strExpiration)
        {
            byte[] bytBody = Encoding.UTF8.GetBytes(p_objMsg.XmlSerializer());
            using (IModel channel = m_objGetConnection().CreateModel())
            {
                channel.ExchangeDeclare(p_strExchange, ExchangeType.Fanout, true, false, null);
                IBasicProperties props = channel.CreateBasicProperties();
                props.ContentType = "text/xml";
                props.ContentEncoding = "utf-8";
                if (p_strExpiration != null)
                {
                    props.Expiration = p_strExpiration;
                }
                channel.BasicPublish(p_strExchange, string.Empty, props, bytBody);
            }
        }
        #endregion

        #region 接收
        /// <summary>
        /// 启动消息监听 (主窗口载入时)。连不上服务器等异常只记日志, 主窗口照常。
        /// </summary>
        public static void RabbitMQListening()
        {
            try
            {
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                IModel channel = m_objGetConnection().CreateModel();
                // 本客户端的临时队列 (服务器命名, 独占, 断开即删除)
                string strQueue = channel.QueueDeclare().QueueName;
                foreach (string strMsgTypeId in m_lstGetListenMsgTypeId(strHjalririaID))
                {
                    string strExchange = strMsgTypeId + "_" + strHjalririaID;
                    channel.ExchangeDeclare(strExchange, ExchangeType.Fanout, true, false, null);
                    channel.QueueBind(strQueue, strExchange, string.Empty);
                }
                EventingBasicConsumer consumer = new EventingBasicConsumer(channel);
                consumer.Received += m_mthMessageReceived;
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
        /// 停止监听并关闭连接 (主窗口关闭时)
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

        /// <summary>
        /// 要监听的消息类别: 全院推送消息, 以及本院有效的、订阅者含本人 (type_int "1") 或本人角色 (type_int "2") 的类别
        /// </summary>
        private static List<string> m_lstGetListenMsgTypeId(string p_strHjalririaID)
        {
            List<string> lstMsgTypeId = new List<string>();
            lstMsgTypeId.Add(C_strCommonMsgTypeId);

            string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            IEnumerable<string> empRoles = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_EmpRoles ?? new string[0];

            Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
            List<clsMsgType_VO> lstMsgTypeVo = null;
            objSvc.m_lngGetMQTypeDetail(p_strHjalririaID, out lstMsgTypeVo);
            if (lstMsgTypeVo != null)
            {
                foreach (clsMsgType_VO objMsgTypeVo in lstMsgTypeVo)
                {
                    if (objMsgTypeVo.STATUS_INT != "1")
                    {
                        continue;
                    }
                    DataTable dtbSubscribe = null;
                    objSvc.m_lngGetSubscribeInfoByMsgType(objMsgTypeVo.MSG_TYPE_ID_CHR, p_strHjalririaID, out dtbSubscribe);
                    if (dtbSubscribe == null)
                    {
                        continue;
                    }
                    foreach (DataRow dr in dtbSubscribe.Rows)
                    {
                        string strType = dr["type_int"].ToString();
                        string strSubscriber = dr["subscribe_chr"].ToString();
                        if ((strType == "1" && strSubscriber == strEmpID) || (strType == "2" && empRoles.Contains(strSubscriber)))
                        {
                            lstMsgTypeId.Add(objMsgTypeVo.MSG_TYPE_ID_CHR);
                            break;
                        }
                    }
                }
            }
            return lstMsgTypeId;
        }

        /// <summary>
        /// 收到消息: 发给本人 (ToEmpIdArr) 或本科室 (ToDeptArr) 的, 或没有指定接收人的, 在主窗口弹出
        /// </summary>
        private static void m_mthMessageReceived(object sender, BasicDeliverEventArgs e)
        {
            try
            {
                clsMQMessage_VO objMsg = clsMQMessageXml.m_objXmlDeserialize(Encoding.UTF8.GetString(e.Body.ToArray()));
                if (objMsg.ToEmpIdArr != null && objMsg.ToEmpIdArr.Length > 0
                    && Array.IndexOf(objMsg.ToEmpIdArr, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR) < 0)
                {
                    return;
                }
                if (objMsg.ToDeptArr != null && objMsg.ToDeptArr.Length > 0
                    && Array.IndexOf(objMsg.ToDeptArr, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strDepartmentID) < 0)
                {
                    return;
                }
                string strCaption = objMsg.msgType_VO != null && !string.IsNullOrEmpty(objMsg.msgType_VO.MSG_TYPE_NAME_CHR) ? objMsg.msgType_VO.MSG_TYPE_NAME_CHR : "消息提醒";
                string strText = objMsg.SendEmpName + " " + objMsg.SendDate.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine + objMsg.Content;
                // 消费线程不碰界面, 提示框交给主窗口线程
                Form frmMain = clsGlobalValueTool.s_frmMDIParent;
                frmMain.BeginInvoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(frmMain, strText, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }));
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("RabbitMQ消息处理失败，" + ex.Message);
            }
        }
        #endregion
    }
}
