using System;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.CPPJ3YB.Svc
{
    /// <summary>
    /// 东莞PJ3医保中间层更新(177 Ins.CPPJ3YB.Gui 的 Inf_clsInsGZPJ3Update): 本地医保登记 t_ins_register_pj3 的出院登记.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    public class clsInsGZPJ3Update : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        public clsInsGZPJ3Update()
        {
        }

        /// <summary>
        /// 出院登记: 该住院登记、就医登记号的已登记(1)记录改为已出院(2); 没有这样的记录时失败(-1)
        /// </summary>
        [AutoComplete]
        public long m_lngEditOutHis(string p_strHjalririaID, string p_strJYDJH, string p_strRegisteId)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ins_register_pj3 set status_int = 2, outhis_dat = ?
                                                              where registerid_chr = ? and jydjh = ? and hjalririaid_chr = ? and status_int = 1",
                                                           out lngAffected, DateTime.Now, p_strRegisteId, p_strJYDJH, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? 1 : -1;
        }
    }
}
