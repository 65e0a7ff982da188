using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.Doctor.Svc
{
    /// <summary>
    /// 出血量查询(Inf_clsAnaBloodOutSetQuerySvc): t_ana_bloodout
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaBloodOutSetQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 取麻醉记录的出血量: 未记时为 0
        /// </summary>
        [AutoComplete]
        public long m_lngQueryBloodOut(int p_intAnaID, out decimal p_decBloodCount, string p_strHjalririaId)
        {
            p_decBloodCount = 0;
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select bloodcount_dec from t_ana_bloodout where anaesthesiaid_int = ? and hjalririaid_chr = ?", out dtbValue, p_intAnaID, p_strHjalririaId);
            if (lngRes > 0 && dtbValue.Rows.Count > 0 && dtbValue.Rows[0][0] != DBNull.Value)
            {
                p_decBloodCount = Convert.ToDecimal(dtbValue.Rows[0][0]);
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 出血量设置(Inf_clsAnaBloodOutSetSvc): 每个麻醉记录一行
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaBloodOutSetSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddBloodOut(int p_intAnaID, decimal p_decBloodCount, string p_strHjalririaId)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ana_bloodout where anaesthesiaid_int = ? and hjalririaid_chr = ?", p_intAnaID, p_strHjalririaId);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_ana_bloodout (anaesthesiaid_int, hjalririaid_chr, bloodcount_dec) values (?, ?, ?)", p_intAnaID, p_strHjalririaId, p_decBloodCount);
            }
            return lngRes;
        }
    }
}
