using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Misc.Svc
{
    /// <summary>
    /// 职业工种的增、改、删(323 frmWorkType): t_pe_worktype
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsWorkType_Svc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_mthAddwt(WorkType_VO p_objwtVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("insert into t_pe_worktype (wtcode_chr, hjalririaid_chr, wtname_vchr, pycode_vchr, wbcode_vchr) values (?, ?, ?, ?, ?)",
                p_objwtVO.wtcode, p_strHjalririaID, p_objwtVO.wtname, p_objwtVO.pycode, p_objwtVO.wbcode);
        }

        /// <summary>
        /// 修改名称与简码; 无此工种返回 -1
        /// </summary>
        [AutoComplete]
        public long m_mthUpdwt(WorkType_VO p_objwtVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_worktype set wtname_vchr = ?, pycode_vchr = ?, wbcode_vchr = ? where wtcode_chr = ? and hjalririaid_chr = ?",
                out lngAffected, p_objwtVO.wtname, p_objwtVO.pycode, p_objwtVO.wbcode, p_objwtVO.wtcode, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        [AutoComplete]
        public long m_mthDelwt(string wtId, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_worktype where wtcode_chr = ? and hjalririaid_chr = ?", wtId, p_strHjalririaID);
        }
    }
}
