using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Dict.Report.Svc
{
    /// <summary>
    /// 体检报告字典的查询(326 Pe.Dict.Report.Gui): 疾病建议 t_pe_deasuggestion, 体检项目 t_pe_item, 诊断公式 t_pe_formula,
    /// 疾病 t_pe_disease, 报告定义 t_pe_report, 结论模板 t_pe_resulttemplate, 均按本院(hjalririaid_chr)取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPeTransSupported_Svc : clsMiddleTierBase
    {
        #region 疾病建议
        /// <summary>
        /// 全部疾病建议 (列序: 编号、建议内容、状态)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSuggestion(out DataTable p_dtbSuggestion, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deasuggestioncode_vchr, deasuggestion_vchr, status_int
  from t_pe_deasuggestion
 where hjalririaid_chr = ?
 order by deasuggestioncode_vchr", out p_dtbSuggestion, p_strHjalririaID);
        }
        #endregion

        #region 诊断公式
        /// <summary>
        /// 一次取回: 全部体检项目, 全部诊断公式, 疾病表(deacode_vchr, deaname_vchr, pycode_vchr, wbcode_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemsAndFormulas(out clsItem_VO[] p_objItemArr, out clsPEFormula_VO[] p_objFormulaArr, out DataTable p_dtDisease, string p_strHjalririaID)
        {
            p_objItemArr = new clsItem_VO[0];
            p_objFormulaArr = new clsPEFormula_VO[0];
            p_dtDisease = null;

            DataTable dtbItem = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select itemid_chr, itemcode_vchr, itemname_vchr, deptid_chr, itemunit_vchr, pycode_vchr, wbcode_vchr, resulttype_int
  from t_pe_item
 where hjalririaid_chr = ?
 order by itemcode_vchr, itemid_chr", out dtbItem, p_strHjalririaID);
            if (lngRes <= 0 || dtbItem == null)
                return lngRes;
            List<clsItem_VO> lstItem = new List<clsItem_VO>();
            foreach (DataRow dr in dtbItem.Rows)
            {
                clsItem_VO objItem = new clsItem_VO();
                objItem.m_strItemid_chr = dr["itemid_chr"].ToString().Trim();
                objItem.m_strItemcode_vchr = dr["itemcode_vchr"].ToString().Trim();
                objItem.m_strItemname_vchr = dr["itemname_vchr"].ToString().Trim();
                objItem.m_strDeptid_chr = dr["deptid_chr"].ToString().Trim();
                objItem.m_strItemunit_vchr = dr["itemunit_vchr"].ToString().Trim();
                objItem.m_strPycode_vchr = dr["pycode_vchr"].ToString().Trim();
                objItem.m_strWbcode_vchr = dr["wbcode_vchr"].ToString().Trim();
                objItem.m_intResultType = dr["resulttype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["resulttype_int"]);
                lstItem.Add(objItem);
            }

            DataTable dtbFormula = null;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select forcode_vchr, forname_vchr, fordescription_vchr, forcontent_vchr, deacode_vchr,
       pycode_vchr, wbcode_vchr, note_vchr, status_int
  from t_pe_formula
 where hjalririaid_chr = ?
 order by forcode_vchr", out dtbFormula, p_strHjalririaID);
            if (lngRes <= 0 || dtbFormula == null)
                return lngRes;
            List<clsPEFormula_VO> lstFormula = new List<clsPEFormula_VO>();
            foreach (DataRow dr in dtbFormula.Rows)
            {
                clsPEFormula_VO objFormula = new clsPEFormula_VO();
                objFormula.m_strFormulaCode = dr["forcode_vchr"].ToString().Trim();
                objFormula.m_strFormulaName = dr["forname_vchr"].ToString().Trim();
                objFormula.m_strFormulaDescript = dr["fordescription_vchr"].ToString().Trim();
                objFormula.m_strFoumulaContent = dr["forcontent_vchr"].ToString().Trim();
                objFormula.m_strDeaCode = dr["deacode_vchr"].ToString().Trim();
                objFormula.m_strPyCode = dr["pycode_vchr"].ToString().Trim();
                objFormula.m_strWbCode = dr["wbcode_vchr"].ToString().Trim();
                objFormula.m_strNote = dr["note_vchr"].ToString().Trim();
                objFormula.m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                lstFormula.Add(objFormula);
            }

            lngRes = clsParameterSqlTool.s_lngQuery(@"select deacode_vchr, deaname_vchr, pycode_vchr, wbcode_vchr
  from t_pe_disease
 where hjalririaid_chr = ?
 order by deacode_vchr", out p_dtDisease, p_strHjalririaID);
            if (lngRes > 0)
            {
                p_objItemArr = lstItem.ToArray();
                p_objFormulaArr = lstFormula.ToArray();
            }
            return lngRes;
        }
        #endregion

        #region 报告定义
        /// <summary>
        /// 全部体检报告定义
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportDef(out clsPEReport_VO[] p_objVOArr, string p_strHjalririaID)
        {
            p_objVOArr = new clsPEReport_VO[0];
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select reportid_chr, reportname_vchr, reportobj_vchr, status_int
  from t_pe_report
 where hjalririaid_chr = ?
 order by reportid_chr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                List<clsPEReport_VO> lstVO = new List<clsPEReport_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsPEReport_VO objVO = new clsPEReport_VO();
                    objVO.m_strReportID = dr["reportid_chr"].ToString().Trim();
                    objVO.m_strReportName = dr["reportname_vchr"].ToString().Trim();
                    objVO.m_strReportObj = dr["reportobj_vchr"].ToString().Trim();
                    objVO.m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                    lstVO.Add(objVO);
                }
                p_objVOArr = lstVO.ToArray();
            }
            return lngRes;
        }
        #endregion

        #region 结论模板
        /// <summary>
        /// 全部结论模板
        /// </summary>
        [AutoComplete]
        public long m_lngGetResultTemplate(out clsResultTemplate_VO[] p_objVOArr, string p_strHjalririaID)
        {
            p_objVOArr = new clsResultTemplate_VO[0];
            DataTable dtbResult = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ctcode_chr, ctname_vchr, ctcontent_vchr
  from t_pe_resulttemplate
 where hjalririaid_chr = ?
 order by ctcode_chr", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null)
            {
                List<clsResultTemplate_VO> lstVO = new List<clsResultTemplate_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    clsResultTemplate_VO objVO = new clsResultTemplate_VO();
                    objVO.m_strCtcode = dr["ctcode_chr"].ToString().Trim();
                    objVO.m_strCtname = dr["ctname_vchr"].ToString().Trim();
                    objVO.m_strCtcontent = dr["ctcontent_vchr"].ToString();
                    lstVO.Add(objVO);
                }
                p_objVOArr = lstVO.ToArray();
            }
            return lngRes;
        }
        #endregion
    }
}
