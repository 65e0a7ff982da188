/*
 * Controller for a send-message form: it lists the active message types plus a built-in "common"
 * type. It then sends the typed text as a clsMQMessage_VO to a RabbitMQ queue chosen by the
 * selected type, with or without a time to live. Set_GUI_Apperance must run first, because both
 * methods use the viewer it stores. The sender's id and name come from the global employee, and
 * each sent message is logged as XML in richtextLog.
 */
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.RabbitMQMessage.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    public class clsCtl_MQSendMessage: clsController_Base
    {
        private clsDcl_MQMessageSetting m_objDomain;
        private frmMQSendMessage m_objViewer;
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmMQSendMessage)frmMDI_Child_Base_in;
        }

        public clsCtl_MQSendMessage()
        {
            m_objDomain = new clsDcl_MQMessageSetting();
        }

        #region 发送消息

        /// <summary>
        /// Clears the list directly, so it must run on the UI thread, while the new items are
        /// posted. The "common" type is appended after the loaded ones with status "1", so it is
        /// listed even when the query returns null or nothing.
        /// </summary>
        public void m_mthGetMsgType()
        {
            m_objViewer.lsvMsgType.Items.Clear();
            List<clsMsgType_VO> lstMsgTypeVo;
            m_objDomain.m_lngGetMQTypeDetail(out lstMsgTypeVo);
            clsMsgType_VO msgTypeVo = new clsMsgType_VO();
            msgTypeVo.MSG_TYPE_ID_CHR = "common";
            msgTypeVo.MSG_TYPE_NAME_CHR = "全院推送消息";
            msgTypeVo.STATUS_INT = "1";
            if (lstMsgTypeVo != null && lstMsgTypeVo.Count > 0)
            {
                lstMsgTypeVo.Add(msgTypeVo);
            }
            else
            {
                lstMsgTypeVo = new List<clsMsgType_VO>();
                lstMsgTypeVo.Add(msgTypeVo);
            }
            this.m_mthFillMsgTypeListSubscribe(lstMsgTypeVo);
        }

        /// <summary>
        /// Adds only types with status "1"; each item's Tag keeps the VO that m_mthSendMsg reads.
        /// </summary>
        private void m_mthFillMsgTypeListSubscribe(List<clsMsgType_VO> lstMsgTypeVo)
        {
            if (lstMsgTypeVo != null && lstMsgTypeVo.Count > 0)
            {
                m_objViewer.BeginInvoke(new Action(() =>
                {

                    foreach (clsMsgType_VO item in lstMsgTypeVo)
                    {
                        if (item.STATUS_INT == "1")
                        {
                            ListViewItem lv = new ListViewItem(item.MSG_TYPE_ID_CHR);
                            lv.SubItems.Add(item.MSG_TYPE_NAME_CHR);
                            lv.Tag = item;
                            m_objViewer.lsvMsgType.Items.Add(lv);
                        }
                    }
                }));
            }
        }

        #endregion
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="blmsgTTL"></param>消息生存时间
        public void m_mthSendMsg(bool blmsgTTL)
        {
            // Whitespace-only text counts as empty, and exactly one type must be selected. With
            // blmsgTTL set, numMsgLiveTime is multiplied by 1000 to give the TTL passed on, so 2.5
            // gives 2500; zero or less stops the send with a warning. Without blmsgTTL, msgttl
            // stays 0 and is not used.
            if (string.IsNullOrEmpty(m_objViewer.txtMsg.Text.Trim()))
            {
                MessageBox.Show("发送信息不能为空，请填写后重新发送", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (m_objViewer.lsvMsgType.SelectedItems.Count == 1)
            {
                 
                int msgttl = 0;
                if(blmsgTTL)
                {
                    if(m_objViewer.numMsgLiveTime.Value > 0)
                    {
                        msgttl = Convert.ToInt32(m_objViewer.numMsgLiveTime.Value*1000);
                    }
                    else
                    {
                        MessageBox.Show("请重新填写延时时间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                clsMsgType_VO msgTypeVo = m_objViewer.lsvMsgType.SelectedItems[0].Tag as clsMsgType_VO;

                clsMQMessage_VO msgVo = new clsMQMessage_VO();
                // Sender fields come from the global employee, and SendDate is local time.
                msgVo.SendEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
                msgVo.SendEmpName = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                msgVo.SendDate = System.DateTime.Now;
                msgVo.Content = m_objViewer.txtMsg.Text.Trim();
                msgVo.msgType_VO = msgTypeVo;
                if (blmsgTTL)
                {
                    // The queue name is the type id plus "_" plus the hjalriria id, e.g. "common_"
                    // followed by that id.
                    clsPublic.RabbitMQSendMsgByMsgTypeId_TTL(msgTypeVo.MSG_TYPE_ID_CHR + "_" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, msgVo, msgttl);
                }
                else
                {
                    // Uses the same queue name as the TTL branch, but with no expiry.
                    clsPublic.RabbitMQSendMsgByMsgTypeId(msgTypeVo.MSG_TYPE_ID_CHR + "_" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, msgVo);
                }
                
                // After either send call returns, the input is cleared and the XML form of the
                // sent message is logged.
                m_objViewer.txtMsg.Text = "";
                m_objViewer.richtextLog.AppendText("Msg:" + Environment.NewLine + msgVo.XmlSerializer());
            }
            else
            {
                MessageBox.Show("请选择一个要广播的消息类别，然后重新发送", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
