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

        /// <summary>
        /// 用此建议的疾病数(一行一列); 大于 0 时界面删除前再问一次
        /// </summary>
        [AutoComplete]
        public long m_lngGetSuggestionInUse(string p_strSuggestionCode, ref DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select count(*) from t_pe_disease where deasuggestioncode_vchr = ? and hjalririaid_chr = ?",
                out p_dtbResult, p_strSuggestionCode, p_strHjalririaID);
        }

        /// <summary>
        /// 新疾病建议编号: 本院已有数字编号的最大者加 1, 补足 6 位
        /// </summary>
        [AutoComplete]
        public string m_strGetSgtcode(string p_strHjalririaID)
        {
            DataTable dtbCode;
            clsParameterSqlTool.s_lngQuery("select deasuggestioncode_vchr from t_pe_deasuggestion where hjalririaid_chr = ?", out dtbCode, p_strHjalririaID);
            long lngMax = 0;
            foreach (DataRow dr in dtbCode.Rows)
            {
                long lngCode;
                if (long.TryParse(dr[0].ToString().Trim(), out lngCode) && lngCode > lngMax)
                    lngMax = lngCode;
            }
            return (lngMax + 1).ToString().PadLeft(6, '0');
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
        /// <summary>
        /// 新诊断公式编号 "f_序号"(同体检项目维护新增项目时的取法)
        /// </summary>
        [AutoComplete]
        public long m_lngGetNewFormulaNO(out string p_strNewFormulaID, string p_strHjalririaID)
        {
            return new jalmeDor.Pe.Dict.Project.Item.Svc.clsPeTransSupported_Svc().m_lngGetNewFormulaNO(out p_strNewFormulaID, p_strHjalririaID);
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

        #region 项目常见结果(326 frmItemResult): 科室/项目树, 项目的常见结果 t_pe_itemresult
        /// <summary>
        /// 科室树: deptid_chr, deptname_vchr, parentid(顶层为 "0"), shortno_chr
        /// </summary>
        [AutoComplete]
        public long m_lngthInitialTable(ref DataTable p_dtlData, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select deptid_chr, deptname_vchr, nvl(parentid, '0') as parentid, shortno_chr
  from t_bse_deptdesc
 where hjalririaid_chr = ? and nvl(status_int, 1) = 1
 order by deptid_chr", out p_dtlData, p_strHjalririaID);
        }

        /// <summary>
        /// 全部体检项目, 挂到所属科室下: itemid_chr, itemcode_vchr, itemname_vchr, deptid_chr, disporder
        /// </summary>
        [AutoComplete]
        public void m_mthListItem(out DataTable p_dtbAllItem, string p_strHjalririaID)
        {
            clsParameterSqlTool.s_lngQuery("select itemid_chr, itemcode_vchr, itemname_vchr, deptid_chr, disporder_int as disporder from t_pe_item where hjalririaid_chr = ?",
                out p_dtbAllItem, p_strHjalririaID);
        }

        /// <summary>
        /// 有体检项目的科室
        /// </summary>
        [AutoComplete]
        public void m_dtbDist(string p_strHjalririaID, out DataTable dtbDist)
        {
            clsParameterSqlTool.s_lngQuery(@"select distinct d.deptid_chr, d.deptname_vchr
  from t_pe_item i join t_bse_deptdesc d on d.deptid_chr = i.deptid_chr and d.hjalririaid_chr = i.hjalririaid_chr
 where i.hjalririaid_chr = ?", out dtbDist, p_strHjalririaID);
        }

        /// <summary>
        /// 项目的常见结果, 按显示顺序
        /// </summary>
        [AutoComplete]
        public long m_lngGetItemResult(string p_strItemID, out clsItemResult_VO[] p_objResultArr, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select serno_int, sumflag_int, disporder_int, status_int, restag_vchr, deptid_chr, itemid_chr, deacode_vchr, abnormal_chr
  from t_pe_itemresult
 where itemid_chr = ? and hjalririaid_chr = ?
 order by disporder_int, serno_int", out dtbResult, p_strItemID, p_strHjalririaID);
            List<clsItemResult_VO> lstResult = new List<clsItemResult_VO>();
            foreach (DataRow dr in dtbResult.Rows)
            {
                lstResult.Add(new clsItemResult_VO { m_intSerno_int = Convert.ToInt32(dr["serno_int"]), m_intSumflag_int = s_intValue(dr["sumflag_int"]),
                    m_intDisporder_int = s_intValue(dr["disporder_int"]), m_intStatus = s_intValue(dr["status_int"]), m_strRestag_vchr = dr["restag_vchr"].ToString(),
                    m_strDeptid_chr = dr["deptid_chr"].ToString(), m_strItemid_chr = dr["itemid_chr"].ToString(), m_strDeacode = dr["deacode_vchr"].ToString(),
                    m_strAbnormal = dr["abnormal_chr"].ToString() });
            }
            p_objResultArr = lstResult.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 项目常见结果的最大显示顺序(无结果时为空串; 界面加 1 作新的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetResultSequence(clsItemResult_VO p_objResult, out string p_strNewDisporder, string p_strHjalririaID)
        {
            return s_lngMax("disporder_int", p_objResult.m_strItemid_chr, p_strHjalririaID, out p_strNewDisporder);
        }

        /// <summary>
        /// 项目常见结果的最大序号(无结果时为空串; 界面加 1 作新的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetResultSerNo(clsItemResult_VO p_objResult, out string p_strNewSerNo, string p_strHjalririaID)
        {
            return s_lngMax("serno_int", p_objResult.m_strItemid_chr, p_strHjalririaID, out p_strNewSerNo);
        }

        private static long s_lngMax(string p_strColumn, string p_strItemID, string p_strHjalririaID, out string p_strNext)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select max(" + p_strColumn + ") from t_pe_itemresult where itemid_chr = ? and hjalririaid_chr = ?",
                out dtbResult, p_strItemID, p_strHjalririaID);
            p_strNext = dtbResult.Rows.Count == 0 ? "" : dtbResult.Rows[0][0].ToString();
            return lngRes;
        }

        private static int s_intValue(object p_objValue)
        {
            return p_objValue == DBNull.Value ? 0 : Convert.ToInt32(p_objValue);
        }

        /// <summary>
        /// 全部疾病, 供选常见结果对应的疾病(同体检疾病字典的取法)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDiseaseDT(ref DataTable dt, string p_strHjalririaID)
        {
            return new jalmeDor.Pe.Dict.Project.Series.Svc.clsPEDisease_Svc().m_lngGetDiseaseDT(ref dt, p_strHjalririaID);
        }
        #endregion
    }
}
