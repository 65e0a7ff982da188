using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Pub.DictionaryTool.Svc
{
    /// <summary>
    /// 字典查询窗的数据(332 clsShow*QueryForm, 110 病案首页用): ICD-10 诊断 t_aid_icd10 (238 的住院诊断所读), 手术名称 t_ana_operationdict,
    /// 麻醉方式 t_ana_anamode (麻醉的字典),
    /// 中医病名与证候 t_aid_icd10_chn, 医院诊断 t_emr_deptdiagnosetoicd10; 列 code, name, py(, wb)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDictionaryToolSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetICD10Dict(string p_strHjalririaID, out DataTable p_dtbICD10Dict)
        {
            return clsDictFromBAServ.s_lngGetICD10(null, out p_dtbICD10Dict);
        }

        /// <summary>
        /// 手术名称(无手术级别时 level 为空)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOperationDict(string p_strHjalririaID, out DataTable p_dtbOperationDict)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.operationid_chr code, t.operationname_vchr name, t.pycode_chr py, '' as level
  from t_ana_operationdict t where t.hjalririaid_chr = ? and t.status_int = 1 order by t.operationid_chr", out p_dtbOperationDict, p_strHjalririaID);
        }

        /// <summary>
        /// 麻醉方式
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaesthesiaDict(string p_strHjalririaID, out DataTable p_dtbAnaesthesiaDict)
        {
            return clsParameterSqlTool.s_lngQuery("select t.modeid_chr code, t.modename_vchr name from t_ana_anamode t where t.status_int = 1 order by t.modeid_chr",
                out p_dtbAnaesthesiaDict);
        }

        /// <summary>
        /// 中医病名(t_aid_icd10_chn 类别 1)
        /// </summary>
        [AutoComplete]
        public long m_lngGetICD10Dict_CHN(string p_strHjalririaID, out DataTable p_dtbICD10Dict)
        {
            return s_lngGetICD10_CHN(1, out p_dtbICD10Dict);
        }

        /// <summary>
        /// 中医证候(t_aid_icd10_chn 类别 2)
        /// </summary>
        [AutoComplete]
        public long m_lngGetICD10Dict_CHN_Syndrome(string p_strHjalririaID, out DataTable p_dtbICD10Dict)
        {
            return s_lngGetICD10_CHN(2, out p_dtbICD10Dict);
        }

        private static long s_lngGetICD10_CHN(int p_intType, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery("select t.icdcode_chr code, t.icdname_vchr name, t.pycode_chr py, t.wbcode_chr wb from t_aid_icd10_chn t where t.type_int = ? order by t.icdcode_chr",
                out p_dtbResult, p_intType);
        }

        /// <summary>
        /// 医院诊断: 各科室所定的诊断名(t_emr_deptdiagnosetoicd10), 每个诊断一行, 带其 ICD-10 编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaDiagnoseDict(string p_strHjalririaID, out DataTable p_dtbICD10Dict)
        {
            return clsParameterSqlTool.s_lngQuery(@"select t.diagnoseid_vchr code, max(t.diagnosename_vchr) name, max(t.icd10id_vchr) icdcode
  from t_emr_deptdiagnosetoicd10 t where t.hjalririaid_chr = ? group by t.diagnoseid_vchr order by t.diagnoseid_vchr", out p_dtbICD10Dict, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 病案字典(基础数据平台数据源): ICD-10 诊断编码, 可按编码、名称或拼音码开头筛选
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDictFromBAServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetICDDiagnosisCode(string p_strInput, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return s_lngGetICD10(p_strInput, out p_dtbResult);
        }

        /// <summary>
        /// 110 病案首页的调用形式: 全部 ICD-10 诊断编码
        /// </summary>
        [AutoComplete]
        public long m_lngGetICDDiagnosisCode(string p_strHjalririaID, IPrincipal p_objPrincipal, ref DataTable p_dtbResult)
        {
            return s_lngGetICD10(null, out p_dtbResult);
        }

        /// <summary>
        /// 麻醉方式(t_ana_anamode): code, name
        /// </summary>
        [AutoComplete]
        public long m_lngGetAnaesthesiaMode(string p_strInput, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return new clsDictionaryToolSvc().m_lngGetAnaesthesiaDict(p_strHjalririaID, out p_dtbResult);
        }

        [AutoComplete]
        public long m_lngGetAnaesthesiaMode(string p_strHjalririaID, IPrincipal p_objPrincipal, ref DataTable p_dtbResult)
        {
            return m_lngGetAnaesthesiaMode(null, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// 手术编码(t_ana_operationdict): code, name, py, level
        /// </summary>
        [AutoComplete]
        public long m_lngGetOprationCode(string p_strHjalririaID, IPrincipal p_objPrincipal, ref DataTable p_dtbResult)
        {
            return new clsDictionaryToolSvc().m_lngGetOperationDict(p_strHjalririaID, out p_dtbResult);
        }

        internal static long s_lngGetICD10(string p_strInput, out DataTable p_dtbResult)
        {
            string strSql = "select t.icdcode_chr code, t.icdname_vchr name, t.pycode_chr py, t.wbcode_chr wb from t_aid_icd10 t";
            if (string.IsNullOrEmpty(p_strInput))
            {
                return clsParameterSqlTool.s_lngQuery(strSql + " order by t.icdcode_chr", out p_dtbResult);
            }
            string strLike = p_strInput.Trim() + "%";
            return clsParameterSqlTool.s_lngQuery(strSql + " where t.icdcode_chr like ? or t.icdname_vchr like ? or upper(t.pycode_chr) like upper(?) order by t.icdcode_chr",
                out p_dtbResult, strLike, strLike, strLike);
        }
    }
}
