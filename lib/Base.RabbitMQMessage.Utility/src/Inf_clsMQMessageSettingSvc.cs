using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.RabbitMQMessage.Utility
{
    /// <summary>
    /// 消息类别、订阅、界面对应 中间件服务接口 (clsPublic 所用的查询)。
    /// 与 Base.RabbitMQMessage.Gui 的消息设置界面是同一个服务类。
    /// </summary>
    [ComImport("Base.RabbitMQMessage.Svc.dll", "jalmeDor.Base.RabbitMQMessage.Svc.clsMQMessageSettingSvc")]
    public interface Inf_clsMQMessageSettingSvc
    {
        /// <summary>
        /// 本院全部消息类别 (含无效的)
        /// </summary>
        long m_lngGetMQTypeDetail(string p_strHjalririaID, out List<clsMsgType_VO> p_lstMsgTypeVo);

        /// <summary>
        /// 该消息类别的订阅 (列 subscribe_chr, type_int: "1" 员工ID / "2" 角色ID)
        /// </summary>
        long m_lngGetSubscribeInfoByMsgType(string p_strMsgTypeId, string p_strHjalririaID, out DataTable p_dtbSubscribeInfo);

        /// <summary>
        /// 界面与消息类别的对应 (列 msg_ui_code_chr, msg_ui_dec_chr, msg_type_id_chr)
        /// </summary>
        long m_lngGetMsgTypeUIMatch(string p_strHjalririaID, out DataTable p_dtbMsgUIMatch);
    }
}
