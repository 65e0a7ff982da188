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

        #region 项目组合维护(326 clsDcl_ItemGroup): 组合及其项目, 科室与申请字典(取体检项目服务的), 编号
        private static jalmeDor.Pe.Dict.Project.Item.Svc.clsPeTransSupported_Svc s_objItemSvc()
        {
            return new jalmeDor.Pe.Dict.Project.Item.Svc.clsPeTransSupported_Svc();
        }

        [AutoComplete]
        public long dtbFindAll(string p_strHjalririaID, out DataTable dtbDept)
        {
            return s_objItemSvc().dtbFindAll(p_strHjalririaID, out dtbDept);
        }

        /// <summary>
        /// 体检项目(连同科室名)
        /// </summary>
        [AutoComplete]
        public DataTable dtbFillItem(string p_strHjalririaID)
        {
            DataTable dtbResult;
            s_objItemSvc().dtbFillItem(p_strHjalririaID, out dtbResult);
            return dtbResult;
        }

        [AutoComplete]
        public long m_lngGetDept(out DataTable dtbResult, string p_strHjalririaID)
        {
            return s_objItemSvc().m_lngGetDept(out dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCheckId(out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_objItemSvc().m_lngCheckId(out p_dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetApplist(out DataTable dtApp, out DataTable dtPark, string p_strHjalririaID)
        {
            return s_objItemSvc().m_lngGetApplist(out dtApp, out dtPark, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetLisAppGroup(out DataTable dtbResult, string p_strHjalririaID)
        {
            return s_objItemSvc().m_lngGetLisAppGroup(out dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetLisSample(out DataTable dtbResult, string p_strHjalririaID)
        {
            return s_objItemSvc().m_lngGetLisSample(out dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetOrderDic(string p_strOrderType, out DataTable dtbResult, string p_strHjalririaID)
        {
            return s_objItemSvc().m_lngGetOrderDic(p_strOrderType, out dtbResult, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetOrderName(string strOrderid, out DataTable dtbOrderName, string p_strHjalririaID)
        {
            return s_objItemSvc().m_lngGetOrderName(strOrderid, out dtbOrderName, p_strHjalririaID);
        }

        /// <summary>
        /// 新项目代码(同体检项目维护的)
        /// </summary>
        [AutoComplete]
        public string m_strGetMaxItemcode()
        {
            return s_objItemSvc().m_strGetMaxItemcode();
        }

        /// <summary>
        /// 组合的列(clsPESection_VO 的字段名)
        /// </summary>
        internal const string c_strGroupColumns = @"g.groupcode_chr, g.groupname_vchr, g.deptid_chr, t.deptname_vchr, g.checkcls_chr, g.price_dec, g.discount_dec, g.hintinfo_vchr,
       g.disporder_chr, g.exedeptid_chr, g.pycode_vchr, g.wbcode_vchr, g.selfdefcode_vchr, g.instflag_chr, g.prnflag_chr, g.lisappgroupid_vchr, g.lissampleid_vchr,
       g.radpark_vchr, g.radmodus_vchr, g.typetext_vchr, g.appflag_int, g.exeplace_vchr, g.ordericid, o.name_chr as ordericname
  from t_pe_itemgroup g
  left join t_bse_deptdesc t on t.deptid_chr = g.deptid_chr and t.hjalririaid_chr = g.hjalririaid_chr
  left join t_bse_bih_orderdic o on o.orderdicid_chr = g.ordericid and o.hjalririaid_chr = g.hjalririaid_chr";

        /// <summary>
        /// 组合编码的组合; 无此组合时 p_objSelItem 为空
        /// </summary>
        [AutoComplete]
        public long m_lngFindByGrpCode(string p_strGrpCode, out clsPESection_VO p_objSelItem, string p_strHjalririaID)
        {
            p_objSelItem = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + c_strGroupColumns + " where g.groupcode_chr = ? and g.hjalririaid_chr = ?", out dtbResult, p_strGrpCode, p_strHjalririaID);
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                DataRow dr = dtbResult.Rows[0];
                Func<string, string> col = c => dr[c].ToString().Trim();
                p_objSelItem = new clsPESection_VO
                {
                    groupcode_chr = col("groupcode_chr"), groupname_vchr = col("groupname_vchr"), deptid_chr = col("deptid_chr"), deptname = col("deptname_vchr"),
                    checkcls_chr = col("checkcls_chr"), price_dec = col("price_dec"), m_decDiscount = dr["discount_dec"] == DBNull.Value ? 100 : Convert.ToDecimal(dr["discount_dec"]),
                    hintinfo_vchr = col("hintinfo_vchr"), disporder_chr = col("disporder_chr"), exedeptid_chr = col("exedeptid_chr"), pycode_vchr = col("pycode_vchr"),
                    wbcode_vchr = col("wbcode_vchr"), selfdefcode_vchr = col("selfdefcode_vchr"), instflag_chr = col("instflag_chr"), prnflag_chr = col("prnflag_chr"),
                    lisappgroupid_vchr = col("lisappgroupid_vchr"), lissampleid_vchr = col("lissampleid_vchr"), radpark_vchr = col("radpark_vchr"),
                    radmodus_vchr = col("radmodus_vchr"), typetext_vchr = col("typetext_vchr"), appflag_int = dr["appflag_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["appflag_int"]),
                    strExeplace_vchr = col("exeplace_vchr"), strOrdericID = col("ordericid"), strOrdericName = col("ordericname")
                };
            }
            return lngRes;
        }

        /// <summary>
        /// 全部组合的项目: groupcode_chr, itemid_chr, itemname_vchr, deptid_chr, flag_chr, disporder
        /// </summary>
        [AutoComplete]
        public void m_mthLoadEntry(out DataTable p_dtbEntry, string p_strHjalririaID)
        {
            clsParameterSqlTool.s_lngQuery(@"select e.groupcode_chr, e.itemid_chr, i.itemname_vchr, e.deptid_chr, e.flag_chr, e.disporder_int as disporder
  from t_pe_itemgroup_entry e join t_pe_item i on i.itemid_chr = e.itemid_chr and i.hjalririaid_chr = e.hjalririaid_chr
 where e.hjalririaid_chr = ?
 order by e.groupcode_chr, e.disporder_int", out p_dtbEntry, p_strHjalririaID);
        }

        /// <summary>
        /// 科室(p_strSltDpt, 空为全部)中尚未放进组合 p_strSltId 的项目: itemid_chr, itemcode_vchr, itemname_vchr, deptid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetEntry(string p_strSltId, string p_strSltDpt, out DataTable dt, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select i.itemid_chr, i.itemcode_vchr, i.itemname_vchr, i.deptid_chr
  from t_pe_item i
 where i.hjalririaid_chr = ? and (? = '*' or i.deptid_chr = ?)
   and not exists (select 1 from t_pe_itemgroup_entry e where e.groupcode_chr = ? and e.itemid_chr = i.itemid_chr and e.hjalririaid_chr = i.hjalririaid_chr)
 order by i.disporder_int, i.itemcode_vchr", out dt, p_strHjalririaID, string.IsNullOrEmpty(p_strSltDpt) ? "*" : p_strSltDpt, p_strSltDpt, p_strSltId);
        }

        /// <summary>
        /// 科室下组合的显示顺序: 最大的数字顺序加 1
        /// </summary>
        [AutoComplete]
        public string m_strGetMaxDisporder(string p_strDeptId, string p_strHjalririaID)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(@"select nvl(max(to_number(disporder_chr)), 0) + 1 from t_pe_itemgroup
 where deptid_chr = ? and hjalririaid_chr = ? and nvl(length(translate(disporder_chr, 'x0123456789', 'x')), 0) = 0", out dtbResult, p_strDeptId, p_strHjalririaID);
            return dtbResult == null || dtbResult.Rows.Count == 0 ? "1" : dtbResult.Rows[0][0].ToString();
        }

        /// <summary>
        /// 新组合编码: G 加数字, 数字为已有 G 编码中最大的加 1(三位); 医院为 * 时不分医院
        /// </summary>
        [AutoComplete]
        public string m_strGetMaxGroupCode(string p_strHjalririaID)
        {
            DataTable dtbResult;
            clsParameterSqlTool.s_lngQuery(@"select nvl(max(to_number(substr(groupcode_chr, 2))), 0) + 1 from t_pe_itemgroup
 where (? = '*' or hjalririaid_chr = ?) and groupcode_chr like 'G%' and length(groupcode_chr) > 1 and nvl(length(translate(substr(groupcode_chr, 2), 'x0123456789', 'x')), 0) = 0",
                out dtbResult, p_strHjalririaID, p_strHjalririaID);
            return "G" + (dtbResult == null || dtbResult.Rows.Count == 0 ? "1" : dtbResult.Rows[0][0].ToString()).PadLeft(3, '0');
        }

        /// <summary>
        /// 职业病(检查类别 ZYD)的组合: groupcode_chr, groupname_vchr, deptid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetZYDGroupInfo(out DataTable p_dtZYD, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select groupcode_chr, groupname_vchr, deptid_chr from t_pe_itemgroup where hjalririaid_chr = ? and checkcls_chr = 'ZYD' order by groupcode_chr",
                out p_dtZYD, p_strHjalririaID);
        }
        #endregion

        #region 报告定义的报告项目(326 clsDcl_DefReportItem): t_pe_reportitem
        /// <summary>
        /// 可放入报告的体检项目: itemid_chr, itemcode_vchr, itemname_vchr, deptid_chr
        /// </summary>
        [AutoComplete]
        public long m_lngGetPEItems(out DataTable dtPEItems, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select itemid_chr, itemcode_vchr, itemname_vchr, deptid_chr from t_pe_item where hjalririaid_chr = ? order by itemcode_vchr", out dtPEItems,
                p_strHjalririaID);
        }

        /// <summary>
        /// 报告的项目(连同项目名)
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportItem(out clsPEDefReportItem_VO[] p_objVOArr, string p_strID, string p_strHjalririaID)
        {
            p_objVOArr = new clsPEDefReportItem_VO[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select r.reportid_chr, r.itemid_chr, nvl(r.itemcode_vchr, i.itemcode_vchr) as itemcode_vchr, i.itemname_vchr, r.controlname_vchr,
       r.reporttype_int, r.note_vchr, r.status_int
  from t_pe_reportitem r left join t_pe_item i on i.itemid_chr = r.itemid_chr and i.hjalririaid_chr = r.hjalririaid_chr
 where r.reportid_chr = ? and r.hjalririaid_chr = ?
 order by r.itemcode_vchr, r.itemid_chr", out dtbResult, p_strID, p_strHjalririaID);
            if (lngRes > 0)
            {
                List<clsPEDefReportItem_VO> lstItem = new List<clsPEDefReportItem_VO>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstItem.Add(new clsPEDefReportItem_VO
                    {
                        m_strReportID = dr["reportid_chr"].ToString(), m_strItemid = dr["itemid_chr"].ToString(), m_strItemcode = dr["itemcode_vchr"].ToString(),
                        m_strItemName = dr["itemname_vchr"].ToString(), m_strControlName = dr["controlname_vchr"].ToString(), m_strNote = dr["note_vchr"].ToString(),
                        m_intReporttype = dr["reporttype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["reporttype_int"]),
                        m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"])
                    });
                }
                p_objVOArr = lstItem.ToArray();
            }
            return lngRes;
        }

        /// <summary>
        /// 报告中已有该项目的行数(intCount)
        /// </summary>
        [AutoComplete]
        public long lngCheckExists(clsPEDefReportItem_VO p_objVO, ref int intCount, string p_strHjalririaID)
        {
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery("select count(*) from t_pe_reportitem where reportid_chr = ? and itemid_chr = ? and hjalririaid_chr = ?", out dtbResult,
                p_objVO.m_strReportID, p_objVO.m_strItemid, p_strHjalririaID);
            if (lngRes > 0)
            {
                intCount = Convert.ToInt32(dtbResult.Rows[0][0]);
            }
            return lngRes;
        }
        #endregion
    }
}
