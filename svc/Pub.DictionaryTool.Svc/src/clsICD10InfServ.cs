using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Svc
{
    /// <summary>
    /// ICD10 疾病分类(Inf_clsICD10InfServ): ticd10 树(icd_path 以 '>>' 分级, 大类的 icd_path 为其 id)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsICD10InfServ : clsMiddleTierBase
    {
        /// <summary>
        /// 取疾病列表: p_FindStr 为 "KEY" 时取疾病大类, 否则取路径 p_FindStr 的下一级
        /// </summary>
        [AutoComplete]
        public long m_lngGetIllnessList(string p_FindStr, string p_strHjalririaID, ref DataTable dtResult)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                if (p_FindStr == "KEY")
                {
                    string strSql = @"select id, icd_code, icd_name, icd_path, icd_desc
  from ticd10
 where to_char(id) = icd_path
 order by icd_path";
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, ref dtResult);
                }
                else
                {
                    string strSql = @"select id, icd_code, icd_name, icd_path, icd_desc
  from ticd10
 where instr((substr(icd_path, length(?) + 1, length(icd_path))), '>>', 1) = 0
   and icd_path like ?
 order by icd_path";
                    IDataParameter[] aprmParms = null;
                    objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                    aprmParms[0].Value = p_FindStr + ">>";
                    aprmParms[1].Value = p_FindStr + ">>%";
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtResult, aprmParms);
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 表中字段的下一个编号(现有最大数值加一), 左补零到 intIDLength 位
        /// </summary>
        [AutoComplete]
        public string m_strGetID(int intIDLength, string strIDField, string strIDTable)
        {
            DataTable dtbID;
            clsParameterSqlTool.s_lngQuery("select nvl(max(to_number(" + strIDField + ")), 0) + 1 from " + strIDTable, out dtbID);
            return dtbID.Rows.Count > 0 ? dtbID.Rows[0][0].ToString().PadLeft(intIDLength, '0') : string.Empty;
        }
    }
}
