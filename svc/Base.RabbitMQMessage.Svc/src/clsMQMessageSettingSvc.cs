using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.RabbitMQMessage.Svc
{
    /// <summary>
    /// 消息设置(051): 消息类别 t_mq_msgtype (各带触发事件 t_mq_msgevent), 订阅者 t_mq_msgsubscribe (type_int 1 员工, 2 角色),
    /// 界面与消息类别的对应 t_mq_msguimatch
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMQMessageSettingSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetMQTypeDetail(string p_strHjalririaID, out List<clsMsgType_VO> p_lstMsgTypeVo)
        {
            DataTable dtbType;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select t.msg_type_id_chr, t.msg_type_name_chr, t.msg_type_default_chr, t.msg_type_expirydate_chr,
       t.msg_type_eventtype_int, e.event_dec_chr, t.status_int, t.operator_chr, t.record_dat
  from t_mq_msgtype t
  left join t_mq_msgevent e on e.event_type_int = t.msg_type_eventtype_int
 order by t.msg_type_id_chr", out dtbType);
            p_lstMsgTypeVo = new List<clsMsgType_VO>();
            foreach (DataRow dr in dtbType.Rows)
            {
                clsMsgType_VO objType = new clsMsgType_VO();
                objType.MSG_TYPE_ID_CHR = dr["msg_type_id_chr"].ToString();
                objType.MSG_TYPE_NAME_CHR = dr["msg_type_name_chr"].ToString();
                objType.MSG_TYPE_DEFAULT_CHR = dr["msg_type_default_chr"].ToString();
                objType.MSG_TYPE_EXPIRYDATE_CHR = dr["msg_type_expirydate_chr"].ToString();
                objType.MSG_TYPE_EVENTTYPE_INT = dr["msg_type_eventtype_int"].ToString();
                objType.MSG_TYPE_EVENTDEC_CHR = dr["event_dec_chr"].ToString();
                objType.STATUS_INT = dr["status_int"].ToString();
                objType.OPERATOR_CHR = dr["operator_chr"].ToString();
                objType.RECORD_DAT = dr["record_dat"].ToString();
                p_lstMsgTypeVo.Add(objType);
            }
            return lngRes;
        }

        /// <summary>
        /// 新消息类别; 编号已有时不增加
        /// </summary>
        [AutoComplete]
        public long m_lngSaveMsgTypeDetail(clsMsgType_VO p_objMsgTypeVo)
        {
            DataTable dtbType;
            clsParameterSqlTool.s_lngQuery("select msg_type_id_chr from t_mq_msgtype where msg_type_id_chr = ?", out dtbType, p_objMsgTypeVo.MSG_TYPE_ID_CHR);
            if (dtbType.Rows.Count > 0)
            {
                return -1;
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_mq_msgtype
       (msg_type_id_chr, msg_type_name_chr, msg_type_default_chr, msg_type_expirydate_chr, msg_type_eventtype_int, status_int, operator_chr, record_dat)
values (?, ?, ?, ?, ?, ?, ?, sysdate)", p_objMsgTypeVo.MSG_TYPE_ID_CHR, p_objMsgTypeVo.MSG_TYPE_NAME_CHR, p_objMsgTypeVo.MSG_TYPE_DEFAULT_CHR,
                p_objMsgTypeVo.MSG_TYPE_EXPIRYDATE_CHR, s_objInt(p_objMsgTypeVo.MSG_TYPE_EVENTTYPE_INT), s_objInt(p_objMsgTypeVo.STATUS_INT), p_objMsgTypeVo.OPERATOR_CHR);
        }

        [AutoComplete]
        public long m_lngModifyMsgTypeDetail(clsMsgType_VO p_objMsgTypeVo)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_mq_msgtype
   set msg_type_name_chr = ?, msg_type_default_chr = ?, msg_type_expirydate_chr = ?, msg_type_eventtype_int = ?, status_int = ?, operator_chr = ?, record_dat = sysdate
 where msg_type_id_chr = ?", p_objMsgTypeVo.MSG_TYPE_NAME_CHR, p_objMsgTypeVo.MSG_TYPE_DEFAULT_CHR, p_objMsgTypeVo.MSG_TYPE_EXPIRYDATE_CHR,
                s_objInt(p_objMsgTypeVo.MSG_TYPE_EVENTTYPE_INT), s_objInt(p_objMsgTypeVo.STATUS_INT), p_objMsgTypeVo.OPERATOR_CHR, p_objMsgTypeVo.MSG_TYPE_ID_CHR);
        }

        /// <summary>
        /// 在职员工: empid_chr, empno_chr, lastname_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserList(string p_strHjalririaID, out DataTable p_dtbUserList)
        {
            return clsParameterSqlTool.s_lngQuery("select empid_chr, empno_chr, lastname_vchr from t_bse_employee where status_int = 1 and hjalririaid_chr = ? order by empno_chr",
                out p_dtbUserList, p_strHjalririaID);
        }

        /// <summary>
        /// 角色: roleid_chr, name_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetRoleList(string p_strHjalririaID, out DataTable p_dtbRoleList)
        {
            return clsParameterSqlTool.s_lngQuery("select roleid_chr, name_vchr from t_sys_role where hjalririaid_chr = ? order by roleid_chr", out p_dtbRoleList, p_strHjalririaID);
        }

        /// <summary>
        /// 消息类别的订阅者换成给出的: 键为员工ID或角色ID, 值 "1" 员工, "2" 角色
        /// </summary>
        [AutoComplete]
        public long m_lngSaveMsgSubscribeInfo(string p_strMsgTypeId, NameValueCollection p_nvcSubscriber, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_mq_msgsubscribe where msg_type_id_chr = ? and hjalririaid_chr = ?", p_strMsgTypeId, p_strHjalririaID);
            for (int i = 0; lngRes > 0 && p_nvcSubscriber != null && i < p_nvcSubscriber.Count; i++)
            {
                // An employee and a role with the same id share one key, with both types among its values.
                foreach (string strType in p_nvcSubscriber.GetValues(i))
                {
                    lngRes = clsParameterSqlTool.s_lngExecute("insert into t_mq_msgsubscribe (msg_type_id_chr, subscribe_chr, type_int, hjalririaid_chr) values (?, ?, ?, ?)",
                        p_strMsgTypeId, p_nvcSubscriber.GetKey(i), s_objInt(strType), p_strHjalririaID);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 消息类别的订阅者: subscribe_chr, type_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetSubscribeInfoByMsgType(string p_strMsgTypeId, string p_strHjalririaID, out DataTable p_dtbSubscribeInfo)
        {
            return clsParameterSqlTool.s_lngQuery("select msg_type_id_chr, subscribe_chr, type_int from t_mq_msgsubscribe where msg_type_id_chr = ? and hjalririaid_chr = ?",
                out p_dtbSubscribeInfo, p_strMsgTypeId, p_strHjalririaID);
        }

        /// <summary>
        /// 界面与消息类别: msg_ui_code_chr, msg_ui_dec_chr, msg_type_id_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetMsgTypeUIMatch(string p_strHjalririaID, out DataTable p_dtbMsgUIMatch)
        {
            return clsParameterSqlTool.s_lngQuery("select msg_ui_code_chr, msg_ui_dec_chr, msg_type_id_chr from t_mq_msguimatch where hjalririaid_chr = ? order by msg_ui_code_chr",
                out p_dtbMsgUIMatch, p_strHjalririaID);
        }

        /// <summary>
        /// 触发消息的事件: event_type_int, event_dec_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetEventData(string p_strHjalririaID, out DataTable p_dtbEvent)
        {
            return clsParameterSqlTool.s_lngQuery("select event_type_int, event_dec_chr from t_mq_msgevent order by event_type_int", out p_dtbEvent);
        }

        private static object s_objInt(string p_strValue)
        {
            int intValue;
            return int.TryParse(p_strValue, out intValue) ? (object)intValue : null;
        }
    }
}
