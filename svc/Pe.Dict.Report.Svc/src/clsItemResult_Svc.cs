using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Svc
{
    /// <summary>
    /// 项目常见结果的增、改、删(326 frmItemResult): t_pe_itemresult, 以项目与序号为键
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsItemResult_Svc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngInsertResult(clsItemResult_VO p_objResult, string p_strHjalririaID)
        {
            clsItemResult_VO r = p_objResult;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_pe_itemresult (itemid_chr, serno_int, hjalririaid_chr, deptid_chr, sumflag_int, disporder_int, status_int, restag_vchr,
       deacode_vchr, abnormal_chr) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", r.m_strItemid_chr, r.m_intSerno_int, p_strHjalririaID, r.m_strDeptid_chr, r.m_intSumflag_int,
                r.m_intDisporder_int, r.m_intStatus, r.m_strRestag_vchr, r.m_strDeacode, r.m_strAbnormal);
        }

        /// <summary>
        /// 修改常见结果(p_intOldSerNo 为修改前的序号); 无此结果返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateResult(clsItemResult_VO p_objResult, int p_intOldSerNo, string p_strHjalririaID)
        {
            clsItemResult_VO r = p_objResult;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_itemresult set serno_int = ?, sumflag_int = ?, disporder_int = ?, status_int = ?, restag_vchr = ?, deacode_vchr = ?,
       abnormal_chr = ?
 where itemid_chr = ? and serno_int = ? and hjalririaid_chr = ?", out lngAffected, r.m_intSerno_int, r.m_intSumflag_int, r.m_intDisporder_int, r.m_intStatus,
                r.m_strRestag_vchr, r.m_strDeacode, r.m_strAbnormal, r.m_strItemid_chr, p_intOldSerNo, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        [AutoComplete]
        public long m_lngDeleteResult(clsItemResult_VO p_objResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_itemresult where itemid_chr = ? and serno_int = ? and hjalririaid_chr = ?",
                p_objResult.m_strItemid_chr, p_objResult.m_intSerno_int, p_strHjalririaID);
        }
    }
}
