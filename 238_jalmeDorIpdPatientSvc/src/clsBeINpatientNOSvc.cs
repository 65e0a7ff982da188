using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Patient.Svc
{
    /// <summary>
    /// 住院号(1 住院)与留观号(2)的分配(clsBIHTransferSvc 的入院登记与取消入院): 最大号表 t_bih_inpatientno_max 记各类号的号头(年份)与
    /// 最后用到的号, 可再用号表 t_bih_inpatientno_his 收取消入院退回的号. 号为号头 + 6 位流水(如 2026000001), 留观号头前加 L.
    /// No file held this class; it is written from its caller's calls.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsBeINpatientNOSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 下一个号: 先取可再用的最小号(m_intSour 1), 否则最大号加一(m_intSour 0, 跨年时从 1 起)
        /// </summary>
        private long m_lngGetBigPatientID(int p_intType, out string m_strHead, out string m_strMaxNo, out int m_intSour, string p_strHjalririaID)
        {
            m_strHead = (p_intType == 2 ? "L" : "") + DateTime.Now.ToString("yyyy");
            m_strMaxNo = "";
            m_intSour = 0;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select min(inpatientid_chr) from t_bih_inpatientno_his
 where inpatientnotype_int = ? and hjalririaid_chr = ? and inpatientid_chr like ?", out dtbResult, p_intType, p_strHjalririaID, m_strHead + "%");
            if (lngRes <= 0) return lngRes;
            if (dtbResult.Rows[0][0] != DBNull.Value)
            {
                m_strMaxNo = dtbResult.Rows[0][0].ToString();
                m_intSour = 1;
                return lngRes;
            }
            lngRes = clsParameterSqlTool.s_lngQuery(@"select maxno_chr from t_bih_inpatientno_max
 where inpatientnotype_int = ? and hjalririaid_chr = ? and head_chr = ?", out dtbResult, p_intType, p_strHjalririaID, m_strHead);
            if (lngRes <= 0) return lngRes;
            long lngLast = 0;
            if (dtbResult.Rows.Count > 0) long.TryParse(dtbResult.Rows[0][0].ToString().Substring(m_strHead.Length), out lngLast);
            m_strMaxNo = m_strHead + (lngLast + 1).ToString("000000");
            return lngRes;
        }

        /// <summary>下一个住院号</summary>
        [AutoComplete]
        public long m_lngGetBigPatientIDNor(IPrincipal p_objPrincipal, out string m_strHead, out string m_strMaxNo, out int m_intSour, string p_strHjalririaID)
        {
            return m_lngGetBigPatientID(1, out m_strHead, out m_strMaxNo, out m_intSour, p_strHjalririaID);
        }

        /// <summary>下一个留观号</summary>
        [AutoComplete]
        public long m_lngGetBigPatientIDOth(IPrincipal p_objPrincipal, out string m_strHead, out string m_strMaxNo, out int m_intSour, string p_strHjalririaID)
        {
            return m_lngGetBigPatientID(2, out m_strHead, out m_strMaxNo, out m_intSour, p_strHjalririaID);
        }

        /// <summary>
        /// 号已用: 可再用的号(m_intSour 1)出可再用号表, 新号记为该号头的最大号
        /// </summary>
        [AutoComplete]
        public long m_lngAddBigIDTableMax(IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strHead, string m_strMain, int m_intSour, string p_strHjalririaID)
        {
            if (m_intSour == 1)
            {
                return clsParameterSqlTool.s_lngExecute("delete from t_bih_inpatientno_his where inpatientid_chr = ? and inpatientnotype_int = ? and hjalririaid_chr = ?",
                    m_strMain, inpatientnotype_int, p_strHjalririaID);
            }
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bih_inpatientno_max set head_chr = ?, maxno_chr = ?, modify_dat = sysdate
 where inpatientnotype_int = ? and hjalririaid_chr = ? and (head_chr <> ? or maxno_chr < ?)", out lngAffected, m_strHead, m_strMain, inpatientnotype_int, p_strHjalririaID, m_strHead, m_strMain);
            if (lngRes <= 0 || lngAffected > 0) return lngRes;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_bih_inpatientno_max (inpatientnotype_int, hjalririaid_chr, head_chr, maxno_chr, modify_dat)
values (?, ?, ?, ?, sysdate) on conflict do nothing", inpatientnotype_int, p_strHjalririaID, m_strHead, m_strMain);
        }

        /// <summary>
        /// 取消入院退回的号: 进可再用号表
        /// </summary>
        [AutoComplete]
        public long m_lngAddBigIDTableHis(IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strInpatientid_chr, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_bih_inpatientno_his (inpatientid_chr, inpatientnotype_int, hjalririaid_chr, modify_dat)
values (?, ?, ?, sysdate) on conflict do nothing", m_strInpatientid_chr, inpatientnotype_int, p_strHjalririaID);
        }

        /// <summary>
        /// 号是否已被入院登记(取消的登记号前加了 *, 不算)
        /// </summary>
        [AutoComplete]
        public long m_lngCheckInputNoHave(IPrincipal p_objPrincipal, string inpatientid_chr, out bool m_blnHave, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select registerid_chr from t_opr_bih_register where inpatientid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, inpatientid_chr, p_strHjalririaID);
            m_blnHave = lngRes > 0 && dtbResult.Rows.Count > 0;
            return lngRes;
        }
    }
}
