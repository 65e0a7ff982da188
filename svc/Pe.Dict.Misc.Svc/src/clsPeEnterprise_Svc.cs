using System.Collections;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Misc.Svc
{
    /// <summary>
    /// 体检单位的增、改、删(323 frmEnterprise): 单位 t_pe_enterprise 与其所选体检系列 t_pe_entseries
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsPeEnterprise_Svc : clsMiddleTierBase
    {
        private const string c_strEntValues = @"entname_vchr = ?, pycode_vchr = ?, wbcode_vchr = ?, tel_vchr = ?, fax_vchr = ?, addr_vchr = ?, postcode_vchr = ?,
       lncclass_chr = ?, workopers_vchr = ?, operbank_vchr = ?, bankaccount_vchr = ?, dutyoper_vchr = ?, note_vchr = ?";

        /// <summary>
        /// 新增单位及其系列
        /// </summary>
        [AutoComplete]
        public long m_lngAddData(clsEnt_VO p_objVO, ArrayList p_listEntry, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_pe_enterprise (entcode_chr, hjalririaid_chr) values (?, ?)", p_objVO.m_strEntCode, p_strHjalririaID);
            return lngRes > 0 ? m_lngUpdateData(p_objVO.m_strEntCode, p_objVO, p_listEntry, p_strHjalririaID) : lngRes;
        }

        /// <summary>
        /// 修改单位(编号可改)并以所选系列替换其原系列; 无此单位返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateData(string p_strEntCode, clsEnt_VO p_objVO, ArrayList p_listEntry, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_enterprise set entcode_chr = ?, " + c_strEntValues + " where entcode_chr = ? and hjalririaid_chr = ?",
                out lngAffected, p_objVO.m_strEntCode, p_objVO.m_strEntName, p_objVO.m_strPYCode, p_objVO.m_strWBCode, p_objVO.m_strTel, p_objVO.m_strFax, p_objVO.m_strAddr,
                p_objVO.m_strPostcode, p_objVO.m_strLncClass, p_objVO.m_strWorkOpers, p_objVO.m_strOperBank, p_objVO.m_strBankAccount, p_objVO.m_strDutyOper, p_objVO.m_strNote,
                p_strEntCode, p_strHjalririaID);
            if (lngRes <= 0 || lngAffected <= 0)
            {
                return -1;
            }
            m_longDelEntseries(p_strEntCode, p_strHjalririaID);
            return m_longAddEntseries(p_listEntry, p_strHjalririaID);
        }

        /// <summary>
        /// 单位所选的系列(clsEnt_Entry)
        /// </summary>
        [AutoComplete]
        public long m_longAddEntseries(ArrayList p_listEntry, string p_strHjalririaID)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_listEntry != null && i < p_listEntry.Count; i++)
            {
                clsEnt_Entry objEntry = (clsEnt_Entry)p_listEntry[i];
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_pe_entseries (entcode_chr, sercode_chr, hjalririaid_chr, classcode_int, defaultflag_int) values (?, ?, ?, ?, ?)",
                    objEntry.m_strEntcode, objEntry.m_strSercode, p_strHjalririaID, objEntry.m_intClasscode, objEntry.m_intDefaultflag);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_longDelEntseries(string p_strEntcode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_entseries where entcode_chr = ? and hjalririaid_chr = ?", p_strEntcode, p_strHjalririaID);
        }

        /// <summary>
        /// 删除单位及其系列
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteData(string m_strEntCode, string p_strHjalririaID)
        {
            m_longDelEntseries(m_strEntCode, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_enterprise where entcode_chr = ? and hjalririaid_chr = ?", m_strEntCode, p_strHjalririaID);
        }
    }
}
