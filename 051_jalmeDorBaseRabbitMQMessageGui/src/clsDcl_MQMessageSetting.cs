using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    /// <summary>
    /// 消息类别设置/发送 客户端域控制: 经 Inf_clsMQMessageSettingSvc 读写本院的消息类别、订阅和界面对应。
    /// 服务出错时记日志, 返回 -1 (出参为 null)。
    /// </summary>
    public class clsDcl_MQMessageSetting : clsDomainController_Base
    {
        private static string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        private static void m_mthLogError(string p_strMethod, Exception ex)
        {
            new clsLogText().LogError("连接中间件clsMQMessageSettingSvc." + p_strMethod + ")操作异常，" + ex.Message);
        }

        /// <summary>
        /// 查询消息类别
        /// </summary>
        public long m_lngGetMQTypeDetail(out List<clsMsgType_VO> p_lstMsgTypeVo)
        {
            long lngRes = -1;
            p_lstMsgTypeVo = null;
            try
            {
                Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
                lngRes = objSvc.m_lngGetMQTypeDetail(m_strHjalririaID, out p_lstMsgTypeVo);
            }
            catch (Exception ex)
            {
                m_mthLogError("m_lngGetMQTypeDetail", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 新增消息类别
        /// </summary>
        public long m_lngGetSaveMsgTypeDetail(clsMsgType_VO p_objMsgTypeVo)
        {
            long lngRes = -1;
            try
            {
                p_objMsgTypeVo.HJALRIRIAID_CHR = m_strHjalririaID;
                Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
                lngRes = objSvc.m_lngSaveMsgTypeDetail(p_objMsgTypeVo);
            }
            catch (Exception ex)
            {
                m_mthLogError("m_lngSaveMsgTypeDetail", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 修改消息类别
        /// </summary>
        public long m_lngGetModifyMsgTypeDetail(clsMsgType_VO p_objMsgTypeVo)
        {
            long lngRes = -1;
            try
            {
                p_objMsgTypeVo.HJALRIRIAID_CHR = m_strHjalririaID;
                Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
                lngRes = objSvc.m_lngModifyMsgTypeDetail(p_objMsgTypeVo);
            }
            catch (Exception ex)
            {
                m_mthLogError("m_lngModifyMsgTypeDetail", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询员工
        /// </summary>
        public long m_lngGetUserList(out DataTable p_dtbUserList)
        {
            long lngRes = -1;
            p_dtbUserList = null;
            try
            {
                Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
                lngRes = objSvc.m_lngGetUserList(m_strHjalririaID, out p_dtbUserList);
            }
            catch (Exception ex)
            {
                m_mthLogError("m_lngGetUserList", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询角色
        /// </summary>
        public long m_lngGetRoleList(out DataTable p_dtbRoleList)
        {
            long lngRes = -1;
            p_dtbRoleList = null;
            try
            {
                Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
                lngRes = objSvc.m_lngGetRoleList(m_strHjalririaID, out p_dtbRoleList);
            }
            catch (Exception ex)
            {
                m_mthLogError("m_lngGetRoleList", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 保存消息类别的订阅
        /// </summary>
        public long m_lngSaveMsgSubscribeInfo(string p_strMsgTypeId, NameValueCollection p_nvcSubscriber)
        {
            long lngRes = -1;
            try
            {
                Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
                lngRes = objSvc.m_lngSaveMsgSubscribeInfo(p_strMsgTypeId, p_nvcSubscriber, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLogError("m_lngSaveMsgSubscribeInfo", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询消息类别的订阅
        /// </summary>
        public long m_lngGetSubscribeInfoByMsgType(string p_strMsgTypeId, out DataTable p_dtbSubscribeInfo)
        {
            long lngRes = -1;
            p_dtbSubscribeInfo = null;
            try
            {
                Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
                lngRes = objSvc.m_lngGetSubscribeInfoByMsgType(p_strMsgTypeId, m_strHjalririaID, out p_dtbSubscribeInfo);
            }
            catch (Exception ex)
            {
                m_mthLogError("m_lngGetSubscribeInfoByMsgType", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询界面与消息类别的对应
        /// </summary>
        public long m_lngGetMsgTypeUIMatch(out DataTable p_dtbMsgUIMatch)
        {
            long lngRes = -1;
            p_dtbMsgUIMatch = null;
            try
            {
                Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
                lngRes = objSvc.m_lngGetMsgTypeUIMatch(m_strHjalririaID, out p_dtbMsgUIMatch);
            }
            catch (Exception ex)
            {
                m_mthLogError("m_lngGetMsgTypeUIMatch", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 查询消息事件
        /// </summary>
        public long m_lngGetEvnetData(out DataTable p_dtbEvent)
        {
            long lngRes = -1;
            p_dtbEvent = null;
            try
            {
                Inf_clsMQMessageSettingSvc objSvc = clsServiceProxyFactory.Create<Inf_clsMQMessageSettingSvc>();
                lngRes = objSvc.m_lngGetEventData(m_strHjalririaID, out p_dtbEvent);
            }
            catch (Exception ex)
            {
                m_mthLogError("m_lngGetEventData", ex);
            }
            return lngRes;
        }
    }
}
