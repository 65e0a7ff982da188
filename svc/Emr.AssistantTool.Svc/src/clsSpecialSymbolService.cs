using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.AssistantTool.Svc
{
    /// <summary>
    /// 特殊符号: 某类的全部符号, 按序号
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSpecialSymbolService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAlSpecialSymbolValue(string p_strHjalririaID, int p_intSpecialSymbolType, out clsSpecialSymbolValue[] p_objSpecialSymbolValueArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select valueindex_vchr, specialsymbol_vchr, deptid_chr, empid_chr from t_emr_specialsymbol
 where hjalririaid_chr = ? and specialsymboltype_int = ? order by valueindex_vchr", out dtbValue, p_strHjalririaID, p_intSpecialSymbolType);
            List<clsSpecialSymbolValue> lstValue = new List<clsSpecialSymbolValue>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsSpecialSymbolValue objValue = new clsSpecialSymbolValue();
                objValue.m_intSpecialSymbolType = p_intSpecialSymbolType;
                objValue.m_strValueIndex = dr["valueindex_vchr"].ToString();
                objValue.m_strSpecialSymbolValue = dr["specialsymbol_vchr"].ToString();
                objValue.m_strDeptID = dr["deptid_chr"].ToString();
                objValue.m_strEMPID_CHR = dr["empid_chr"].ToString();
                objValue.m_strHjalririaid = p_strHjalririaID;
                lstValue.Add(objValue);
            }
            p_objSpecialSymbolValueArr = lstValue.ToArray();
            return lngRes;
        }
    }
}
