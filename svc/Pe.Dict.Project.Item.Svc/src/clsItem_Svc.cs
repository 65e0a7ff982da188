using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Project.Item.Svc
{
    /// <summary>
    /// 体检项目的增、改、删(324 frmItem): 项目 t_pe_item; 新增时连同其异常结论(t_pe_disease)、诊断公式(t_pe_formula)与公式所用项目(t_pe_formula_entry)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsItem_Svc : clsMiddleTierBase
    {
        private const string c_strItemValues = @"itemcode_vchr = ?, itemname_vchr = ?, deptid_chr = ?, itemunit_vchr = ?, reflower_vchr = ?, refupper_vchr = ?,
       refresult_vchr = ?, hintlower_vchr = ?, hintupper_vchr = ?, sex_chr = ?, imagename_vchr = ?, disporder_int = ?, pycode_vchr = ?, wbcode_vchr = ?,
       sefdefcode_vchr = ?, instflag_chr = ?, repclustype_chr = ?, recflag_chr = ?, prtflag_chr = ?, boldflag_chr = ?, imageflag_chr = ?, chargeflag_chr = ?,
       price_dec = ?, peflag_chr = ?, resulttype_int = ?, commname_vchr = ?";

        private static object[] s_objItemValues(clsItem_VO p_objItem, params object[] p_objKeys)
        {
            int intDisporder;
            object[] objValues = { p_objItem.m_strItemcode_vchr, p_objItem.m_strItemname_vchr, p_objItem.m_strDeptid_chr, p_objItem.m_strItemunit_vchr,
                p_objItem.m_strReflower_vchr, p_objItem.m_strRefupper_vchr, p_objItem.m_strRefresult_vchr, p_objItem.m_strHintlower_vchr, p_objItem.m_strHintupper_vchr,
                p_objItem.m_strSex_chr, p_objItem.m_strImagename_vchr, int.TryParse(p_objItem.m_strDisporder_chr, out intDisporder) ? (object)intDisporder : null,
                p_objItem.m_strPycode_vchr, p_objItem.m_strWbcode_vchr, p_objItem.m_strSefdefcode_vchr, p_objItem.m_strInstflag_chr, p_objItem.m_strRepclustype_chr,
                p_objItem.m_strRecflag_chr, p_objItem.m_strPrtflag_chr, p_objItem.m_strBoldflag_chr, p_objItem.m_strImageflag_chr, p_objItem.m_strChargeflag,
                (decimal)p_objItem.m_strPrice_dec, p_objItem.m_strPeflag, p_objItem.m_intResultType, p_objItem.m_strCommName };
            object[] objAll = new object[objValues.Length + p_objKeys.Length];
            objValues.CopyTo(objAll, 0);
            p_objKeys.CopyTo(objAll, objValues.Length);
            return objAll;
        }

        /// <summary>
        /// 新增项目及其异常结论、诊断公式和公式项目; 任一步失败返回 -1
        /// </summary>
        [AutoComplete]
        public long m_InsertItemInfos(clsItem_VO p_objItem, clsPEDiseaseAudittion_VO[] p_objDeaArr, clsPEFormula_VO[] p_objFormulaArr, clsPEFormula_entry_VO[] p_objFormulaEntryArr, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_pe_item (itemid_chr, hjalririaid_chr) values (?, ?)", p_objItem.m_strItemid_chr, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = m_lngUpdateItem(p_objItem.m_strItemid_chr, p_objItem, p_strHjalririaID);
            }
            for (int i = 0; lngRes > 0 && p_objDeaArr != null && i < p_objDeaArr.Length; i++)
            {
                clsPEDiseaseAudittion_VO d = p_objDeaArr[i];
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_pe_disease (deacode_vchr, hjalririaid_chr, deaname_vchr, deadescription_vchr, deasuggestioncode_vchr,
       pycode_vchr, wbcode_vchr, note_vchr, disporder_int, status_int, categoryid_vchr, itemcode_vchr, type_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    d.m_strDeaCode, p_strHjalririaID, d.m_strDeaName, d.m_strDeaDescription, d.m_strDeaSuggestioncode, d.m_strPycode, d.m_strWbcode, d.m_strNote,
                    d.m_intDisporder, d.m_intStatus, d.m_strCategoryID, d.m_strItemCode, d.m_intType);
            }
            for (int i = 0; lngRes > 0 && p_objFormulaArr != null && i < p_objFormulaArr.Length; i++)
            {
                clsPEFormula_VO f = p_objFormulaArr[i];
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_pe_formula (forcode_vchr, hjalririaid_chr, forname_vchr, fordescription_vchr, forcontent_vchr, deacode_vchr,
       pycode_vchr, wbcode_vchr, note_vchr, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                    f.m_strFormulaCode, p_strHjalririaID, f.m_strFormulaName, f.m_strFormulaDescript, f.m_strFoumulaContent, f.m_strDeaCode, f.m_strPyCode, f.m_strWbCode,
                    f.m_strNote, f.m_intStatus);
            }
            for (int i = 0; lngRes > 0 && p_objFormulaEntryArr != null && i < p_objFormulaEntryArr.Length; i++)
            {
                clsPEFormula_entry_VO e = p_objFormulaEntryArr[i];
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_pe_formula_entry (forcode_vchr, itemid_chr, flag_chr, hjalririaid_chr) values (?, ?, ?, ?)",
                    e.m_strforcode, e.m_stritemid, e.m_strflag, p_strHjalririaID);
            }
            return lngRes > 0 ? 1 : -1;
        }

        /// <summary>
        /// 修改项目资料; 无此项目返回 -1
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateItem(string p_strItemID, clsItem_VO p_objItem, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_pe_item set " + c_strItemValues + " where itemid_chr = ? and hjalririaid_chr = ?",
                out lngAffected, s_objItemValues(p_objItem, p_strItemID, p_strHjalririaID));
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        /// <summary>
        /// 删除项目及其公式项目
        /// </summary>
        [AutoComplete]
        public long m_DeleteItem(string p_strItemID, string p_strHjalririaID)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_pe_formula_entry where itemid_chr = ? and hjalririaid_chr = ?", p_strItemID, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_item where itemid_chr = ? and hjalririaid_chr = ?", p_strItemID, p_strHjalririaID);
        }
    }
}
