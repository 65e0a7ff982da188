using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 网站客服：用户与医院客服之间的消息(t_web_callcentermsg)，医院的客服（持有 网站客服 角色的员工）。
    /// 手机号、医院为空时不作条件
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsValrilorWebCallCenter : clsMiddleTierBase
    {
        private const string c_strMessageSelect = @"select m.id_vchr, m.phone_vchr, m.fromid_vchr, m.toid_vchr, m.hjalririaid_chr, m.content_vchr, m.sendtime_dtm, m.readstatus_int
  from t_web_callcentermsg m
 where 1 = 1";

        /// <summary>
        /// 手机号、医院不空时加为条件
        /// </summary>
        private static string s_strWhere(string p_strPhone, string p_strHjalririaId, List<object> p_lstParam)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(p_strPhone))
            {
                strWhere += " and m.phone_vchr = ?";
                p_lstParam.Add(p_strPhone);
            }
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strWhere += " and m.hjalririaid_chr = ?";
                p_lstParam.Add(p_strHjalririaId);
            }
            return strWhere;
        }

        /// <summary>
        /// 对方(p_strFromId)发给本人(p_strToId)还没读的消息，取出即记为已读
        /// </summary>
        [AutoComplete]
        public long m_lngNewMessages(string p_strPhone, string p_strFromId, string p_strToId, string p_strHjalririaId, out DataTable dtResult)
        {
            List<object> lstParam = new List<object>();
            string strWhere = s_strWhere(p_strPhone, p_strHjalririaId, lstParam);
            lstParam.Add(p_strFromId);
            lstParam.Add(p_strToId);
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strMessageSelect + strWhere + " and m.fromid_vchr = ? and m.toid_vchr = ? and m.readstatus_int = 0 order by m.sendtime_dtm, to_number(m.id_vchr)",
                out dtResult, lstParam.ToArray());
            foreach (DataRow dr in dtResult.Rows)
            {
                if (lngRes <= 0)
                    break;
                lngRes = clsParameterSqlTool.s_lngExecute("update t_web_callcentermsg set readstatus_int = 1 where id_vchr = ?", dr["id_vchr"].ToString());
            }
            return lngRes;
        }

        /// <summary>
        /// 两人之间往来的全部消息
        /// </summary>
        [AutoComplete]
        public long m_lngGetHistoryMessages(string p_strPhone, string p_strFromId, string p_strToId, string p_strHjalririaId, out DataTable dtResult)
        {
            List<object> lstParam = new List<object>();
            string strWhere = s_strWhere(p_strPhone, p_strHjalririaId, lstParam);
            lstParam.AddRange(new object[] { p_strFromId, p_strToId, p_strToId, p_strFromId });
            return clsParameterSqlTool.s_lngQuery(c_strMessageSelect + strWhere + " and ((m.fromid_vchr = ? and m.toid_vchr = ?) or (m.fromid_vchr = ? and m.toid_vchr = ?)) order by m.sendtime_dtm, to_number(m.id_vchr)",
                out dtResult, lstParam.ToArray());
        }

        /// <summary>
        /// 发一条消息
        /// </summary>
        [AutoComplete]
        public long m_lngAddMessage(string p_strPhone, string p_strFromId, string p_strToId, string p_strHjalririaId, string p_strContent)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_web_callcentermsg (id_vchr, phone_vchr, fromid_vchr, toid_vchr, hjalririaid_chr, content_vchr, sendtime_dtm, readstatus_int)
                                                      values (to_char(seq_web_callcentermsg.nextval), ?, ?, ?, ?, ?, sysdate, 0)",
                p_strPhone, p_strFromId, p_strToId, p_strHjalririaId, p_strContent);
        }

        /// <summary>
        /// 医院的客服：持有 网站客服 角色的员工，带医院名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetCallCenterEmp(string p_strHjalririaId, out DataTable p_dtEmp)
        {
            return clsParameterSqlTool.s_lngQuery(@"select e.empid_chr, e.empno_chr, e.lastname_vchr, h.hjalriria_name_chr
                                                      from t_sys_emprolemap m
                                                      join t_sys_role r on r.roleid_chr = m.roleid_chr and r.hjalririaid_chr = m.hjalririaid_chr
                                                      join t_bse_employee e on e.empid_chr = m.empid_chr and e.hjalririaid_chr = m.hjalririaid_chr
                                                      left join t_bse_hjalririainfo h on h.hjalririaid_chr = m.hjalririaid_chr
                                                     where m.hjalririaid_chr = ? and r.name_vchr = '网站客服' order by e.empno_chr",
                out p_dtEmp, p_strHjalririaId);
        }
    }
}
