using System;

namespace jalmeDor.Emr.ModuleConfig.Svc
{
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Base.HRPService;
    using System.EnterpriseServices;
    using System.Security.Principal;
    using jalmeDor.Emr.ValueObject;

    /// <summary>
    /// 表单元素导入 (Inf_clsInitFormElementService): 表单的输入项 (t_emr_formelement), 住院病历表单的类型与项目 (t_emr_inpatmedrec_type / _item),
    /// 各按类型ID整份替换。返回值 &gt;0 成功
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsInitFormElementService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveFormElement(string p_strHjalririaID, IPrincipal p_objPrincipal, clsInpatMedRec_Type p_objType, clsInpatMedRec_Type_Item[] p_objItemArr)
        {
            return s_lngSaveItems("t_emr_formelement", p_strHjalririaID, p_objType.m_strTypeID, p_objItemArr);
        }

        [AutoComplete]
        public long m_lngSaveIMR_Type_Item(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strTypeID, clsInpatMedRec_Type_Item[] p_objItemArr)
        {
            return s_lngSaveItems("t_emr_inpatmedrec_type_item", p_strHjalririaID, p_strTypeID, p_objItemArr);
        }

        [AutoComplete]
        public long m_lngSaveFormRalation(string p_strHjalririaID, IPrincipal p_objPrincipal, clsInpatMedRec_Type p_objType)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_inpatmedrec_type where typeid_chr = ? and hjalririaid_chr = ?",
                p_objType.m_strTypeID, p_strHjalririaID);
            if (lngRes >= 0)
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_emr_inpatmedrec_type (typeid_chr, hjalririaid_chr, typename_vchr) values (?, ?, ?)",
                    p_objType.m_strTypeID, p_strHjalririaID, p_objType.m_strTypeName);
            return lngRes;
        }

        private static long s_lngSaveItems(string p_strTable, string p_strHjalririaID, string p_strTypeID, clsInpatMedRec_Type_Item[] p_objItemArr)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from " + p_strTable + " where typeid_chr = ? and hjalririaid_chr = ?", p_strTypeID, p_strHjalririaID);
            for (int i = 0; lngRes >= 0 && p_objItemArr != null && i < p_objItemArr.Length; i++)
            {
                int intIndex;
                int.TryParse(p_objItemArr[i].m_strIndex, out intIndex);
                lngRes = clsParameterSqlTool.s_lngExecute("insert into " + p_strTable
                    + " (typeid_chr, hjalririaid_chr, itemid_chr, itemname_vchr, itemtype_vchr, index_int, cantemplate_int) values (?, ?, ?, ?, ?, ?, ?)",
                    p_strTypeID, p_strHjalririaID, p_objItemArr[i].m_strItemID, p_objItemArr[i].m_strItemName, p_objItemArr[i].m_strItemType, intIndex,
                    p_objItemArr[i].m_blnCanTemplate ? 1 : 0);
            }
            return lngRes < 0 ? lngRes : 1;
        }
    }
}
