using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 配置字段 (查询): 全部字段, 某用途的字段, 某一字段
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsConfigSetSvc : clsMiddleTierBase
    {
        private static long s_lngGetConfigSets(string p_strWhere, out clsConfigSetVo[] p_objConfigSetArr, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select sqlid_vchr, configsetid_vchr, titlename_vchr, starttablename_vchr, startfieldname_vchr, sqlcontext_vchr,
       sqlparams_vchr, moduleusage_int, iseditable
  from t_emr_configset where hjalririaid_chr = ? " + p_strWhere + " order by sqlid_vchr", out dtbValue, p_objValues);
            List<clsConfigSetVo> lstConfig = new List<clsConfigSetVo>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsConfigSetVo objConfig = new clsConfigSetVo();
                objConfig.m_strSQlId = dr["sqlid_vchr"].ToString();
                objConfig.m_strConfigSetId = dr["configsetid_vchr"].ToString();
                objConfig.m_strTitleName = dr["titlename_vchr"].ToString();
                objConfig.m_strStartTableName = dr["starttablename_vchr"].ToString();
                objConfig.m_strStartFieldName = dr["startfieldname_vchr"].ToString();
                objConfig.m_strSqlContext = dr["sqlcontext_vchr"].ToString();
                objConfig.m_strSqlParams = dr["sqlparams_vchr"].ToString();
                objConfig.m_enumModuleUsage = (enumModuleType)Convert.ToInt32(dr["moduleusage_int"]);
                objConfig.m_intIsEditable = Convert.ToInt32(dr["iseditable"]);
                lstConfig.Add(objConfig);
            }
            p_objConfigSetArr = lstConfig.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetConfigSet(string p_strHjalririaID, out clsConfigSetVo[] p_objConfigSetVoArr)
        {
            return s_lngGetConfigSets("", out p_objConfigSetVoArr, p_strHjalririaID);
        }

        /// <summary>
        /// 某用途 (enumModuleType) 的字段
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigSetModule(string p_strHjalririaID, out clsConfigSetVo[] p_objConfigSetVoArr, int p_int2)
        {
            return s_lngGetConfigSets("and moduleusage_int = ?", out p_objConfigSetVoArr, p_strHjalririaID, p_int2);
        }

        /// <summary>
        /// 按语句ID与字段名取一个字段
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigSetByID(string p_strHjalririaID, string p_str1, string p_str2, out clsConfigSetVo p_objConfigSetVo)
        {
            clsConfigSetVo[] objConfigArr;
            long lngRes = s_lngGetConfigSets("and sqlid_vchr = ? and configsetid_vchr = ?", out objConfigArr, p_strHjalririaID, p_str1, p_str2);
            p_objConfigSetVo = objConfigArr.Length > 0 ? objConfigArr[0] : null;
            return lngRes;
        }
        private static long s_lngGetValue(string p_strHjalririaID, string p_strColumn, string p_strWhere, string p_strKey, out string p_strValue)
        {
            DataTable dtbValue;
            object[] objValues = new object[p_strWhere.Split('?').Length];
            objValues[0] = p_strHjalririaID;
            for (int i = 1; i < objValues.Length; i++)
                objValues[i] = p_strKey;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + p_strColumn + " from t_emr_configset where hjalririaid_chr = ? and " + p_strWhere + " order by sqlid_vchr",
                out dtbValue, objValues);
            p_strValue = dtbValue.Rows.Count > 0 ? dtbValue.Rows[0][0].ToString() : string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 字段 (病人成员名) 的起始表 (时限起算用)
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigSetByFieldName(string p_strHjalririaID, string p_str1, out string p_str2)
        {
            return s_lngGetValue(p_strHjalririaID, "starttablename_vchr", "configsetid_vchr = ?", p_str1, out p_str2);
        }

        /// <summary>
        /// 字段 (按其名或中文名) 的起始表
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigSetByChinDec(string p_strHjalririaID, string p_str1, out string p_str2)
        {
            return s_lngGetValue(p_strHjalririaID, "starttablename_vchr", "(configsetid_vchr = ? or titlename_vchr = ?)", p_str1, out p_str2);
        }

        /// <summary>
        /// 字段名的中文名
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigSetChinaShowByChinDec(string p_strHjalririaID, string p_str1, out string p_str2)
        {
            return s_lngGetValue(p_strHjalririaID, "titlename_vchr", "configsetid_vchr = ?", p_str1, out p_str2);
        }

        /// <summary>
        /// 中文名的字段名
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigSetFileNameByChinDec(string p_strHjalririaID, string p_str1, out string p_str2)
        {
            return s_lngGetValue(p_strHjalririaID, "configsetid_vchr", "titlename_vchr = ?", p_str1, out p_str2);
        }
    }

    /// <summary>
    /// 配置字段 (修改)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsConfigSet_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddConfigSet(string p_strHjalririaID, clsConfigSetVo p_objConfigSetVo)
        {
            if (string.IsNullOrEmpty(p_objConfigSetVo.m_strSQlId))
            {
                long lngSeq;
                if (new clsHRPTableService().m_lngGetSequences("seq_emr_element", out lngSeq) <= 0)
                    return -1;
                p_objConfigSetVo.m_strSQlId = "S" + lngSeq.ToString("0000000");
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_configset
    (sqlid_vchr, hjalririaid_chr, configsetid_vchr, titlename_vchr, starttablename_vchr, startfieldname_vchr, sqlcontext_vchr, sqlparams_vchr, moduleusage_int, iseditable)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_objConfigSetVo.m_strSQlId, p_strHjalririaID, p_objConfigSetVo.m_strConfigSetId, p_objConfigSetVo.m_strTitleName,
                p_objConfigSetVo.m_strStartTableName, p_objConfigSetVo.m_strStartFieldName, p_objConfigSetVo.m_strSqlContext, p_objConfigSetVo.m_strSqlParams,
                (int)p_objConfigSetVo.m_enumModuleUsage, p_objConfigSetVo.m_intIsEditable);
        }

        [AutoComplete]
        public long m_lngUpdateConfigSet(string p_strHjalririaID, clsConfigSetVo p_objConfigSetVo)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_configset
   set configsetid_vchr = ?, titlename_vchr = ?, starttablename_vchr = ?, startfieldname_vchr = ?, sqlcontext_vchr = ?, sqlparams_vchr = ?, moduleusage_int = ?, iseditable = ?
 where sqlid_vchr = ? and hjalririaid_chr = ?", p_objConfigSetVo.m_strConfigSetId, p_objConfigSetVo.m_strTitleName, p_objConfigSetVo.m_strStartTableName,
                p_objConfigSetVo.m_strStartFieldName, p_objConfigSetVo.m_strSqlContext, p_objConfigSetVo.m_strSqlParams, (int)p_objConfigSetVo.m_enumModuleUsage,
                p_objConfigSetVo.m_intIsEditable, p_objConfigSetVo.m_strSQlId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteConfigSet(string p_strHjalririaID, clsConfigSetVo p_objConfigSetVo)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_configset where sqlid_vchr = ? and hjalririaid_chr = ?", p_objConfigSetVo.m_strSQlId, p_strHjalririaID);
        }
    }
}
