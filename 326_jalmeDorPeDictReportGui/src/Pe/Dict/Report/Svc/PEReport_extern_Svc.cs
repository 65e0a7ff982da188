using System.Collections;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pe.ValueObject;

namespace Pe.Dict.Report.Svc
{
    #region Inf_clsPeTransSupported_Svc
    /// <summary>
    /// 体检报告字典的读取与校验: 报告定义及其项目、体检项目与诊断公式、科室架构、项目组合、疾病建议、
    /// 项目常见结果、结论模板。除特别说明外, 最后一个参数为医院ID。
    /// </summary>
    [ComImport("Pe.Dict.Report.Svc.dll", "jalmeDor.Pe.Dict.Report.Svc.clsPeTransSupported_Svc")]
    public interface Inf_clsPeTransSupported_Svc
    {
        #region 报告定义 (clsDcl_DefReportItem)
        long m_lngGetPEItems(out DataTable dtPEItems, string p_strHjalririaID);
        long m_lngGetReportItem(out clsPEDefReportItem_VO[] p_objVOArr, string p_strID, string p_strHjalririaID);
        long m_lngGetReportDef(out clsPEReport_VO[] p_objVOArr, string p_strHjalririaID);
        long lngCheckExists(clsPEDefReportItem_VO p_objVO, ref int intCount, string p_strHjalririaID);
        #endregion

        #region 诊断公式 (clsDcl_Formula)
        long m_lngGetItemsAndFormulas(out clsItem_VO[] p_objItemArr, out clsPEFormula_VO[] p_objFormulaArr, out DataTable p_dtDisease, string p_strHjalririaID);
        long m_lngGetNewFormulaNO(out string p_strNewFormulaID, string p_strHjalririaID);
        #endregion

        #region 科室、项目与组合 (clsDcl_ItemGroup)
        /// <summary>
        /// 不带医院ID
        /// </summary>
        string m_strGetMaxItemcode();
        long dtbFindAll(string p_strHjalririaID, out DataTable dtbDept);
        DataTable dtbFillItem(string p_strHjalririaID);
        void m_mthLoadEntry(out DataTable p_dtbEntry, string p_strHjalririaID);
        long m_lngFindByGrpCode(string p_strGrpCode, out clsPESection_VO p_objSelItem, string p_strHjalririaID);
        long m_lngGetEntry(string p_strSltId, string p_strSltDpt, out DataTable dt, string p_strHjalririaID);
        string m_strGetMaxDisporder(string p_strDeptId, string p_strHjalririaID);
        long m_lngCheckId(out DataTable p_dtbResult, string p_strHjalririaID);
        void m_dtbDist(string p_strHjalririaID, out DataTable dtbDist);
        long m_lngGetDept(out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetLisAppGroup(out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetOrderDic(string p_strOrderType, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetOrderName(string strOrderid, out DataTable dtbOrderName, string p_strHjalririaID);
        long m_lngGetLisSample(out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetApplist(out DataTable dtApp, out DataTable dtPark, string p_strHjalririaID);
        string m_strGetMaxGroupCode(string p_strHjalririaID);
        long m_lngGetZYDGroupInfo(out DataTable p_dtZYD, string p_strHjalririaID);
        long m_lngthInitialTable(ref DataTable p_dtlData, string p_strHjalririaID);
        void m_mthListItem(out DataTable p_dtbAllItem, string p_strHjalririaID);
        #endregion

        #region 疾病建议 (clsDcl_PESuggestion)
        /// <summary>
        /// 全部疾病建议: deasuggestioncode_vchr, deasuggestion_vchr, status_int (列序固定)
        /// </summary>
        long m_lngGetSuggestion(out DataTable p_dtbSuggestion, string p_strHjalririaID);
        /// <summary>
        /// 建议被疾病引用的次数 (第一行第一列)
        /// </summary>
        long m_lngGetSuggestionInUse(string p_strSuggestionCode, ref DataTable p_dtbResult, string p_strHjalririaID);
        string m_strGetSgtcode(string p_strHjalririaID);
        #endregion

        #region 项目常见结果 (clsDcl_ItemResult)
        long m_lngGetItemResult(string p_strItemID, out clsItemResult_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetResultSequence(clsItemResult_VO p_objResult, out string p_strNewDisporder, string p_strHjalririaID);
        long m_lngGetResultSerNo(clsItemResult_VO p_objResult, out string p_strNewSerNo, string p_strHjalririaID);
        /// <summary>
        /// 疾病字典: deacode_vchr, deaname_vchr, pycode_vchr, wbcode_vchr
        /// </summary>
        long m_lngGetDiseaseDT(ref DataTable dt, string p_strHjalririaID);
        #endregion

        #region 结论模板 (clsDcl_ResultTemplate)
        long m_lngGetResultTemplate(out clsResultTemplate_VO[] p_objVOArr, string p_strHjalririaID);
        #endregion
    }
    #endregion

    #region Inf_clsDefReportItem_Svc
    /// <summary>
    /// 报告定义及报告项目的增、改、删
    /// </summary>
    [ComImport("Pe.Dict.Report.Svc.dll", "jalmeDor.Pe.Dict.Report.Svc.clsDefReportItem_Svc")]
    public interface Inf_clsDefReportItem_Svc
    {
        long m_lngAddData(clsPEDefReportItem_VO p_objVO, string p_strHjalririaID);
        long m_lngAddReportDef(clsPEReport_VO p_objVO, string p_strHjalririaID);
        long m_lngUpdateData(string p_strID, clsPEReport_VO p_objVO, string p_strHjalririaID);
        long m_lngUpdateData(clsPEDefReportItem_VO tmpVO, clsPEDefReportItem_VO p_objVO, string p_strHjalririaID);
        long m_lngDelete(string p_strID, string p_strHjalririaID);
        long m_lngDelete(clsPEDefReportItem_VO p_objVO, string p_strHjalririaID);
    }
    #endregion

    #region Inf_clsFormula_Svc
    /// <summary>
    /// 诊断公式的增、改、删; p_LstForItem 为公式引用的项目ID
    /// </summary>
    [ComImport("Pe.Dict.Report.Svc.dll", "jalmeDor.Pe.Dict.Report.Svc.clsFormula_Svc")]
    public interface Inf_clsFormula_Svc
    {
        long m_lngAddFormula(clsPEFormula_VO p_objFormula, ArrayList p_LstForItem, string p_strHjalririaID);
        long m_lngUpdateFormula(clsPEFormula_VO p_objFormula, ArrayList p_LstForItem, string p_strForcode, string p_strHjalririaID);
        long m_lngDelFormula(string p_strForcode, string p_strHjalririaID);
    }
    #endregion

    #region Inf_clsItemGroup_Svc
    /// <summary>
    /// 项目组合的保存与删除
    /// </summary>
    [ComImport("Pe.Dict.Report.Svc.dll", "jalmeDor.Pe.Dict.Report.Svc.clsItemGroup_Svc")]
    public interface Inf_clsItemGroup_Svc
    {
        /// <summary>
        /// 不带医院ID
        /// </summary>
        string m_strGetMaxID();
        long m_lngGetExPlace(out DataTable m_dtResult, string p_strHjalririaID);
        long m_lngSaveDetail(bool p_blnOper, string p_strSelectId, clsPESection_VO p_objGroupInfo, List<grpItem_VO> p_lstItemInfo, string p_strHjalririaID);
        void m_mthDeleteItem(string p_strSelectId, string p_strHjalririaID);
        long m_lngDeleteGroup(string p_strSelectId, string p_strHjalririaID);
    }
    #endregion

    #region Inf_clsPESuggestion_Svc
    /// <summary>
    /// 疾病建议的增、改、删 (clsDcl_PESuggestion)
    /// </summary>
    [ComImport("Pe.Dict.Report.Svc.dll", "jalmeDor.Pe.Dict.Report.Svc.clsPESuggestion_Svc")]
    public interface Inf_clsPESuggestion_Svc
    {
        long lngAddNew(clsPEDiseaseSuggestion_VO p_objVO, string p_strHjalririaID);
        long lngUpdate(clsPEDiseaseSuggestion_VO p_objVO, string p_strHjalririaID);
        long m_lngDelete(string p_strSuggestionCode, string p_strHjalririaID);
    }
    #endregion

    #region Inf_clsItemResult_Svc
    /// <summary>
    /// 项目常见结果的增、改、删 (clsDcl_ItemResult)
    /// </summary>
    [ComImport("Pe.Dict.Report.Svc.dll", "jalmeDor.Pe.Dict.Report.Svc.clsItemResult_Svc")]
    public interface Inf_clsItemResult_Svc
    {
        long m_lngInsertResult(clsItemResult_VO p_objResult, string p_strHjalririaID);
        /// <summary>
        /// p_intOldSerNo 为修改前的序号
        /// </summary>
        long m_lngUpdateResult(clsItemResult_VO p_objResult, int p_intOldSerNo, string p_strHjalririaID);
        long m_lngDeleteResult(clsItemResult_VO p_objResult, string p_strHjalririaID);
    }
    #endregion

    #region Inf_clsResultTemplate_Svc
    /// <summary>
    /// 结论模板的增、改、删 (clsDcl_ResultTemplate)
    /// </summary>
    [ComImport("Pe.Dict.Report.Svc.dll", "jalmeDor.Pe.Dict.Report.Svc.clsResultTemplate_Svc")]
    public interface Inf_clsResultTemplate_Svc
    {
        long m_lngAddData(clsResultTemplate_VO p_objVO, string p_strHjalririaID);
        /// <summary>
        /// p_strOldCode 为修改前的编号
        /// </summary>
        long m_lngUpdata(clsResultTemplate_VO p_objVO, string p_strOldCode, string p_strHjalririaID);
        long m_lngDeleteData(string p_strCtcode, string p_strHjalririaID);
    }
    #endregion
}
