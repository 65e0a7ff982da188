using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.RabbitMQMessage.Gui
{
    /// <summary>
    /// 消息类别、订阅、界面对应 中间件服务接口 (clsDcl_MQMessageSetting 调用)
    /// </summary>
    [ComImport("Base.RabbitMQMessage.Svc.dll", "jalmeDor.Base.RabbitMQMessage.Svc.clsMQMessageSettingSvc")]
    public interface Inf_clsMQMessageSettingSvc
    {
        /// <summary>
        /// 本院全部消息类别 (含无效的)
        /// </summary>
        long m_lngGetMQTypeDetail(string p_strHjalririaID, out List<clsMsgType_VO> p_lstMsgTypeVo);

        /// <summary>
        /// 新增消息类别
        /// </summary>
        long m_lngSaveMsgTypeDetail(clsMsgType_VO p_objMsgTypeVo);

        /// <summary>
        /// 修改消息类别 (按 MSG_TYPE_ID_CHR)
        /// </summary>
        long m_lngModifyMsgTypeDetail(clsMsgType_VO p_objMsgTypeVo);

        /// <summary>
        /// 本院员工 (列 empid_chr, empno_chr, lastname_vchr)
        /// </summary>
        long m_lngGetUserList(string p_strHjalririaID, out DataTable p_dtbUserList);

        /// <summary>
        /// 本院角色 (列 roleid_chr, name_vchr)
        /// </summary>
        long m_lngGetRoleList(string p_strHjalririaID, out DataTable p_dtbRoleList);

        /// <summary>
        /// 以 p_nvcSubscriber (订阅者ID -> "1" 员工 / "2" 角色) 替换该消息类别的全部订阅
        /// </summary>
        long m_lngSaveMsgSubscribeInfo(string p_strMsgTypeId, NameValueCollection p_nvcSubscriber, string p_strHjalririaID);

        /// <summary>
        /// 该消息类别的订阅 (列 subscribe_chr, type_int)
        /// </summary>
        long m_lngGetSubscribeInfoByMsgType(string p_strMsgTypeId, string p_strHjalririaID, out DataTable p_dtbSubscribeInfo);

        /// <summary>
        /// 界面与消息类别的对应 (列 msg_ui_code_chr, msg_ui_dec_chr, msg_type_id_chr)
        /// </summary>
        long m_lngGetMsgTypeUIMatch(string p_strHjalririaID, out DataTable p_dtbMsgUIMatch);

        /// <summary>
        /// 可选的消息事件 (列 event_type_int, event_dec_chr)
        /// </summary>
        long m_lngGetEventData(string p_strHjalririaID, out DataTable p_dtbEvent);
    }
}
