using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Reflection;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 血气分析参数(t_ana_bloodgasparam)与扩展监测参数(t_ana_extendmonitorparam): 两表列相同, 两个值对象字段同名;
    /// 麻醉记录的血气分析、扩展监测对话框按在用(status 1)的参数取值
    /// </summary>
    internal static class clsAnaAnalysisParamStore
    {
        private static readonly string[] s_strColumns = { "paramid_chr", "paramname_vchr", "paramsymbol_vchr", "paramsymbolupper_vchr", "paramsymbollower_vchr",
            "hexrgbvalue_vchr", "reference_vchr", "maxscale_dec", "minscale_dec", "status_int", "sort_int" };
        private static readonly string[] s_strFields = { "m_strParamId", "m_strParamName", "m_strParamSymbol", "m_strParamSymbolUpper", "m_strParamSymbolLower",
            "m_strHexRGBValue", "m_strReference", "m_fltMaxScale", "m_fltMinScale", "m_intStatus", "m_intSort" };

        internal static long s_lngGet<T>(string p_strTable, out T[] p_objVOArr, bool p_blnValidOnly, string p_strHjalririaId) where T : new()
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select * from " + p_strTable + " where hjalririaid_chr = ?" + (p_blnValidOnly ? " and status_int = 1" : "")
                + " order by sort_int, paramid_chr", out dtbValue, p_strHjalririaId);
            List<T> lstVO = new List<T>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                T objVO = new T();
                for (int i = 0; i < s_strFields.Length; i++)
                {
                    FieldInfo objField = typeof(T).GetField(s_strFields[i]);
                    objField.SetValue(objVO, dr[s_strColumns[i]] == DBNull.Value ? (objField.FieldType == typeof(string) ? (object)string.Empty : Activator.CreateInstance(objField.FieldType))
                        : Convert.ChangeType(dr[s_strColumns[i]], objField.FieldType));
                }
                lstVO.Add(objVO);
            }
            p_objVOArr = lstVO.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 新增(参数ID为本表下一个4位号)或修改(按参数ID)
        /// </summary>
        internal static long s_lngSave(string p_strTable, object p_objVO, bool p_blnNew, out string p_strParamId, string p_strHjalririaId)
        {
            object[] objValues = new object[s_strFields.Length + 1];
            for (int i = 0; i < s_strFields.Length; i++)
            {
                objValues[i] = p_objVO.GetType().GetField(s_strFields[i]).GetValue(p_objVO);
            }
            objValues[s_strFields.Length] = p_strHjalririaId;
            if (p_blnNew)
            {
                objValues[0] = clsAnaDictSqlHelper.s_strGetNextID(p_strTable, "paramid_chr", 4, p_strHjalririaId);
                p_strParamId = (string)objValues[0];
                return clsAnaDictSqlHelper.s_lngExecute("insert into " + p_strTable + " (" + string.Join(", ", s_strColumns) + ", hjalririaid_chr) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", objValues);
            }
            p_strParamId = (string)objValues[0];
            object[] objUpdate = new object[objValues.Length];
            Array.Copy(objValues, 1, objUpdate, 0, objValues.Length - 1);
            objUpdate[objValues.Length - 1] = objValues[0];
            return clsAnaDictSqlHelper.s_lngExecute("update " + p_strTable + " set " + string.Join(" = ?, ", s_strColumns, 1, s_strColumns.Length - 1)
                + " = ? where hjalririaid_chr = ? and paramid_chr = ?", objUpdate);
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_BloodGasParameterSetting_Query : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetBloodGasParameterSetting(out clsVO_BloodGasParameter[] p_objVOArr, bool p_blnValidOnly, string p_strHjalririaId)
        {
            return clsAnaAnalysisParamStore.s_lngGet("t_ana_bloodgasparam", out p_objVOArr, p_blnValidOnly, p_strHjalririaId);
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_BloodGasParameterSetting_Update : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddBloodGasParameterSetting(clsVO_BloodGasParameter p_objVO, out string p_strParamId, string p_strHjalririaId)
        {
            return clsAnaAnalysisParamStore.s_lngSave("t_ana_bloodgasparam", p_objVO, true, out p_strParamId, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModifyBloodGasParameterSetting(clsVO_BloodGasParameter p_objVO, string p_strHjalririaId)
        {
            string strParamId;
            return clsAnaAnalysisParamStore.s_lngSave("t_ana_bloodgasparam", p_objVO, false, out strParamId, p_strHjalririaId);
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ExtendMonitorParameterSetting_Query : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetExtendMonitorParameterSetting(out clsVO_ExtendMonitorParameter[] p_objVOArr, bool p_blnValidOnly, string p_strHjalririaId)
        {
            return clsAnaAnalysisParamStore.s_lngGet("t_ana_extendmonitorparam", out p_objVOArr, p_blnValidOnly, p_strHjalririaId);
        }
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ExtendMonitorParameterSetting_Update : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddExtendMonitorParameterSetting(clsVO_ExtendMonitorParameter p_objVO, out string p_strParamId, string p_strHjalririaId)
        {
            return clsAnaAnalysisParamStore.s_lngSave("t_ana_extendmonitorparam", p_objVO, true, out p_strParamId, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngModifyExtendMonitorParameterSetting(clsVO_ExtendMonitorParameter p_objVO, string p_strHjalririaId)
        {
            string strParamId;
            return clsAnaAnalysisParamStore.s_lngSave("t_ana_extendmonitorparam", p_objVO, false, out strParamId, p_strHjalririaId);
        }
    }
}
