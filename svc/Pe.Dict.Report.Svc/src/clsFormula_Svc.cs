using System.Collections;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Report.Svc
{
    /// <summary>
    /// 诊断公式的增、改、删(326 frmFormula): 公式 t_pe_formula, 公式引用的项目 t_pe_formula_entry(标志取项目的 instflag_chr,
    /// 同 324 新增项目时所写)。p_LstForItem 为界面校验公式内容时收集的项目ID。
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsFormula_Svc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddFormula(clsPEFormula_VO p_objFormula, ArrayList p_LstForItem, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_pe_formula (forcode_vchr, hjalririaid_chr, forname_vchr, fordescription_vchr, forcontent_vchr, deacode_vchr,
       pycode_vchr, wbcode_vchr, note_vchr, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                p_objFormula.m_strFormulaCode, p_strHjalririaID, p_objFormula.m_strFormulaName, p_objFormula.m_strFormulaDescript, p_objFormula.m_strFoumulaContent,
                p_objFormula.m_strDeaCode, p_objFormula.m_strPyCode, p_objFormula.m_strWbCode, p_objFormula.m_strNote, p_objFormula.m_intStatus);
            return lngRes > 0 ? s_lngAddEntries(p_objFormula.m_strFormulaCode, p_LstForItem, p_strHjalririaID) : lngRes;
        }

        /// <summary>
        /// 按原编号修改(编号可改), 公式所引用项目整体替换; 无此公式返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateFormula(clsPEFormula_VO p_objFormula, ArrayList p_LstForItem, string p_strForcode, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_formula set forcode_vchr = ?, forname_vchr = ?, fordescription_vchr = ?, forcontent_vchr = ?, deacode_vchr = ?,
       pycode_vchr = ?, wbcode_vchr = ?, note_vchr = ?, status_int = ?
 where forcode_vchr = ? and hjalririaid_chr = ?", out lngAffected,
                p_objFormula.m_strFormulaCode, p_objFormula.m_strFormulaName, p_objFormula.m_strFormulaDescript, p_objFormula.m_strFoumulaContent, p_objFormula.m_strDeaCode,
                p_objFormula.m_strPyCode, p_objFormula.m_strWbCode, p_objFormula.m_strNote, p_objFormula.m_intStatus, p_strForcode, p_strHjalririaID);
            if (lngRes <= 0 || lngAffected <= 0)
                return -1;
            clsParameterSqlTool.s_lngExecute("delete from t_pe_formula_entry where forcode_vchr = ? and hjalririaid_chr = ?", p_strForcode, p_strHjalririaID);
            return s_lngAddEntries(p_objFormula.m_strFormulaCode, p_LstForItem, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDelFormula(string p_strForcode, string p_strHjalririaID)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_pe_formula_entry where forcode_vchr = ? and hjalririaid_chr = ?", p_strForcode, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_formula where forcode_vchr = ? and hjalririaid_chr = ?", p_strForcode, p_strHjalririaID);
        }

        private static long s_lngAddEntries(string p_strForcode, ArrayList p_LstForItem, string p_strHjalririaID)
        {
            long lngRes = 1;
            for (int i = 0; lngRes > 0 && p_LstForItem != null && i < p_LstForItem.Count; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_pe_formula_entry (forcode_vchr, itemid_chr, flag_chr, hjalririaid_chr)
select ?, ?, (select max(instflag_chr) from t_pe_item where itemid_chr = ? and hjalririaid_chr = ?), ? from dual",
                    p_strForcode, p_LstForItem[i].ToString(), p_LstForItem[i].ToString(), p_strHjalririaID, p_strHjalririaID);
            }
            return lngRes;
        }
    }
}
