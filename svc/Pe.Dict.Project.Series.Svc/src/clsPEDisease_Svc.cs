using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Dict.Project.Series.Svc
{
    /// <summary>
    /// 体检疾病字典的查询(326 frmPeDisease, 325 clsDcl_PEDisease): 疾病 t_pe_disease, 疾病分类 t_pe_diseasecategory,
    /// 疾病建议 t_pe_deasuggestion, 均按本院(hjalririaid_chr)取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPEDisease_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 全部疾病, 按分类排列(界面按分类依次挂到分类节点下)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaselist(out clsPEDiseaseAudittion_VO[] p_objValuesArr, string p_strHjalririaID)
        {
            p_objValuesArr = new clsPEDiseaseAudittion_VO[0];
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.deacode_vchr, a.deaname_vchr, a.deadescription_vchr, a.deasuggestioncode_vchr,
       b.deasuggestion_vchr, a.pycode_vchr, a.wbcode_vchr, a.note_vchr, a.disporder_int, a.status_int,
       a.categoryid_vchr, c.categoryname_vchr, a.itemcode_vchr, a.type_int
  from t_pe_disease a
  left join t_pe_deasuggestion b
    on a.deasuggestioncode_vchr = b.deasuggestioncode_vchr
   and a.hjalririaid_chr = b.hjalririaid_chr
  left join t_pe_diseasecategory c
    on a.categoryid_vchr = c.categoryid_vchr
   and a.hjalririaid_chr = c.hjalririaid_chr
 where a.hjalririaid_chr = ?
 order by a.categoryid_vchr, a.disporder_int, a.deacode_vchr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                List<clsPEDiseaseAudittion_VO> lstVO = new List<clsPEDiseaseAudittion_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsPEDiseaseAudittion_VO objVO = new clsPEDiseaseAudittion_VO();
                    objVO.m_strDeaCode = dr["deacode_vchr"].ToString().Trim();
                    objVO.m_strDeaName = dr["deaname_vchr"].ToString().Trim();
                    objVO.m_strDeaDescription = dr["deadescription_vchr"].ToString().Trim();
                    objVO.m_strDeaSuggestioncode = dr["deasuggestioncode_vchr"].ToString().Trim();
                    objVO.m_strDeaSuggestion = dr["deasuggestion_vchr"].ToString().Trim();
                    objVO.m_strPycode = dr["pycode_vchr"].ToString().Trim();
                    objVO.m_strWbcode = dr["wbcode_vchr"].ToString().Trim();
                    objVO.m_strNote = dr["note_vchr"].ToString().Trim();
                    objVO.m_intDisporder = dr["disporder_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["disporder_int"]);
                    objVO.m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                    objVO.m_strCategoryID = dr["categoryid_vchr"].ToString().Trim();
                    objVO.m_strCategoryName = dr["categoryname_vchr"].ToString().Trim();
                    objVO.m_strItemCode = dr["itemcode_vchr"].ToString().Trim();
                    objVO.m_intType = dr["type_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["type_int"]);
                    lstVO.Add(objVO);
                }
                p_objValuesArr = lstVO.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 全部疾病(表), 供按名称检索
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaseDT(ref DataTable dt, string p_strHjalririaID)
        {
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deacode_vchr, deaname_vchr, pycode_vchr, wbcode_vchr, categoryid_vchr, status_int
  from t_pe_disease
 where hjalririaid_chr = ?
 order by deacode_vchr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                dt = dtbResult;
            }
            return lngRes;
        }

        /// <summary>
        /// 全部疾病建议 (列序: 编号 deasuggestioncode_vchr, 建议内容 deasuggestion_vchr)
        /// </summary>
        [AutoComplete]
        public DataTable dtbGetDeasuggestion(string p_strHjalririaID)
        {
            DataTable dtbResult = null;
            clsParameterSqlTool.s_lngQuery(@"select deasuggestioncode_vchr, deasuggestion_vchr
  from t_pe_deasuggestion
 where hjalririaid_chr = ?
 order by deasuggestioncode_vchr", out dtbResult, p_strHjalririaID);
            return dtbResult;
        }

        /// <summary>
        /// 疾病分类 (categoryid_vchr, categoryname_vchr), 作疾病树的顶层节点
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaseTopNode(out DataTable p_dtbCategory, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select categoryid_vchr, categoryname_vchr
  from t_pe_diseasecategory
 where hjalririaid_chr = ?
 order by categoryid_vchr", out p_dtbCategory, p_strHjalririaID);
        }

        /// <summary>
        /// 新增疾病(体检结论)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNew(clsPEDiseaseAudittion_VO p_objValues, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_pe_disease (deacode_vchr, hjalririaid_chr) values (?, ?)", p_objValues.m_strDeaCode, p_strHjalririaID);
            return lngRes > 0 ? lngUpdateDisease(p_objValues, p_objValues.m_strDeaCode, p_strHjalririaID) : lngRes;
        }

        /// <summary>
        /// 修改疾病(编号可改); 无此疾病返回 -1
        /// </summary>
        [AutoComplete]
        public long lngUpdateDisease(clsPEDiseaseAudittion_VO p_objValues, string p_strDeaCode, string p_strHjalririaID)
        {
            clsPEDiseaseAudittion_VO d = p_objValues;
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_pe_disease set deacode_vchr = ?, deaname_vchr = ?, deadescription_vchr = ?, deasuggestioncode_vchr = ?, pycode_vchr = ?,
       wbcode_vchr = ?, note_vchr = ?, disporder_int = ?, status_int = ?, categoryid_vchr = ?
 where deacode_vchr = ? and hjalririaid_chr = ?", out lngAffected, d.m_strDeaCode, d.m_strDeaName, d.m_strDeaDescription, d.m_strDeaSuggestioncode, d.m_strPycode,
                d.m_strWbcode, d.m_strNote, d.m_intDisporder, d.m_intStatus, d.m_strCategoryID, p_strDeaCode, p_strHjalririaID);
            return lngRes > 0 && lngAffected > 0 ? lngAffected : -1;
        }

        [AutoComplete]
        public long m_lngDelete(string p_strDeacode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_pe_disease where deacode_vchr = ? and hjalririaid_chr = ?", p_strDeacode, p_strHjalririaID);
        }

        /// <summary>
        /// 在用的疾病(编码、名称、拼音/五笔码、类别、顺序)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeaCode(out clsPEDisease_VO[] p_objValuesArr, string p_strHjalririaID)
        {
            p_objValuesArr = new clsPEDisease_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select deacode_vchr, deaname_vchr, pycode_vchr, wbcode_vchr, categoryid_vchr, itemcode_vchr, disporder_int, status_int
  from t_pe_disease where hjalririaid_chr = ? and nvl(status_int, 1) = 1 order by deacode_vchr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsPEDisease_VO> lstDisease = new List<clsPEDisease_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstDisease.Add(new clsPEDisease_VO
                    {
                        m_strDeaCode = dr["deacode_vchr"].ToString().Trim(), m_strDeaName = dr["deaname_vchr"].ToString().Trim(), m_strPycode = dr["pycode_vchr"].ToString(),
                        m_strWbcode = dr["wbcode_vchr"].ToString(), m_strCategoryID = dr["categoryid_vchr"].ToString(), m_strItemCode = dr["itemcode_vchr"].ToString(),
                        m_intDisporder = dr["disporder_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["disporder_int"]), m_intStatus = 1
                    });
                }
                p_objValuesArr = lstDisease.ToArray();
            }
            return lngRes;
        }
    }
}
