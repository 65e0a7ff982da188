using System.Collections;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Misc.Svc
{
    /// <summary>
    /// 体检单位的增、改、删(323 frmEnterprise): 单位 t_pe_enterprise 与其所选体检系列 t_pe_entseries; 单位分组(frmEntGroup) t_pe_entgroup
    /// 与分组所选系列 t_pe_entgroup_entry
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

        /// <summary>
        /// 新增单位分组(编号为最大数字编号加一, 补足 4 位, 写回 p_objVO)及其系列
        /// </summary>
        [AutoComplete]
        public long m_lngAddEntGroup(ref clsPEEntgroup_VO p_objVO, ArrayList p_listEntry, string p_strHjalririaID)
        {
            System.Data.DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(@"select nvl(max(to_number(entgroupcode_chr)), 0) + 1 from t_pe_entgroup
 where hjalririaid_chr = ? and translate(entgroupcode_chr, '0123456789', '0000000000') = lpad('0', length(entgroupcode_chr), '0')", out dtbResult, p_strHjalririaID);
            p_objVO.m_strEntGroupcode = dtbResult.Rows[0][0].ToString().PadLeft(4, '0');
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_pe_entgroup (entgroupcode_chr, hjalririaid_chr) values (?, ?)", p_objVO.m_strEntGroupcode, p_strHjalririaID);
            return lngRes > 0 ? m_lngUpdateGroup(p_objVO, p_listEntry, p_objVO.m_strEntGroupcode, p_strHjalririaID) : lngRes;
        }

        /// <summary>
        /// 修改分组 strGroupcode 并以所选系列替换其原系列
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateGroup(clsPEEntgroup_VO p_objVO, ArrayList lstEntry, string strGroupcode, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_entgroup set entgroupname_vchr = ?, entcode_chr = ?, disporder_vchr = ?, note_vchr = ?, status_int = ?
 where entgroupcode_chr = ? and hjalririaid_chr = ?", p_objVO.m_strEntGroupname, p_objVO.m_strEntCode, p_objVO.m_strDisporder, p_objVO.m_strNote, p_objVO.m_intStatus,
                strGroupcode, p_strHjalririaID);
            if (lngRes <= 0)
                return lngRes;
            clsParameterSqlTool.s_lngExecute("delete from t_pe_entgroup_entry where entgroupcode_chr = ? and hjalririaid_chr = ?", strGroupcode, p_strHjalririaID);
            foreach (clsPEEntGroupEntry_VO objEntry in lstEntry)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_pe_entgroup_entry (entgroupcode_chr, sercode_chr, hjalririaid_chr, classcode_chr) values (?, ?, ?, ?)",
                    strGroupcode, objEntry.m_strSercode, p_strHjalririaID, objEntry.m_strClasscode);
                if (lngRes <= 0)
                    return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除分组及其系列
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteGroup(string p_strGroupcode, string p_strHjalririaID)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_pe_entgroup_entry where entgroupcode_chr = ? and hjalririaid_chr = ?", p_strGroupcode, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_entgroup where entgroupcode_chr = ? and hjalririaid_chr = ?", p_strGroupcode, p_strHjalririaID);
        }
    }
}
