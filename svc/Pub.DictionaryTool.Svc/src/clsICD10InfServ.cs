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

        /// <summary>
        /// 查 ICD 及其关键字: p_CZType 0 按编码开头, 1 按名称包含, 其他按拼音码开头
        /// </summary>
        [AutoComplete]
        public long m_lngGetIllnessInf(string p_FindStr, int p_CZType, string p_strHjalririaID, ref DataTable dtResult)
        {
            string strWhere = p_CZType == 0 ? "icd_code like ? || '%'" : (p_CZType == 1 ? "icd_name like '%' || ? || '%'" : "upper(icd_py) like upper(?) || '%'");
            return clsParameterSqlTool.s_lngQuery("select id, icd_code, icd_name, icd_path, icd_desc from ticd10 where " + strWhere + " order by icd_path",
                out dtResult, p_FindStr == null ? string.Empty : p_FindStr.Trim());
        }

        /// <summary>
        /// 住院病人的 ICD(t_bse_inpatient_icd): p_intCz 1 清去该次住院已有的, 0 加入这一个
        /// </summary>
        [AutoComplete]
        public long m_lngSaveInPatient_ICD(jalmeDor.Base.ValueObject.clsInPatient_ICDInf p_objInPatient_ICDInf, int p_intCz, string p_strHjalririaID)
        {
            if (p_intCz == 1)
            {
                return clsParameterSqlTool.s_lngExecute("delete from t_bse_inpatient_icd where inpatientid_chr = ? and inpatientdate_dat = ? and hjalririaid_chr = ?",
                    p_objInPatient_ICDInf.m_strInPatientID, p_objInPatient_ICDInf.m_dtmInPatientDate, p_strHjalririaID);
            }
            return clsParameterSqlTool.s_lngExecute("insert into t_bse_inpatient_icd (inpatientid_chr, inpatientdate_dat, icd_id, hjalririaid_chr) values (?, ?, ?, ?)",
                p_objInPatient_ICDInf.m_strInPatientID, p_objInPatient_ICDInf.m_dtmInPatientDate, p_objInPatient_ICDInf.m_strICD_ID, p_strHjalririaID);
        }
    }
}
