using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.CPPJ3YB.Svc
{
    /// <summary>
    /// 东莞PJ3医保中间层查询(177 Ins.CPPJ3YB.Gui 的 Inf_clsInsGZPJ3Query): 住院医保登记 t_ins_register_pj3
    /// (226 clsCPYB_Query_Serv 读的同一张表: status_int 1 已登记, 2 已出院).
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsGZPJ3Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsInsGZPJ3Query()
        {
        }

        /// <summary>
        /// 住院登记的医保登记信息(JYDJH 就医登记号, YYBH 医院编号, status_int), 最新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngShowPJ3Detail(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.registerid_chr, t.jydjh, t.yybh, t.zyh, t.gmsfhm, t.status_int, t.register_dat, t.outhis_dat
                                                      from t_ins_register_pj3 t
                                                     where t.registerid_chr = ? and t.hjalririaid_chr = ?
                                                     order by t.register_dat desc", out dtResult, p_strRegisteId, p_strHjalririaID);
        }
    }
}
