using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Gui
{
    /// <summary>
    /// 公务员/优惠/职工随员医保的中间件查询(Ins.SYNEVAN.Svc.dll): 成员即 clsDcl_GWJ/clsDcl_YH/clsDcl_ZJSY 调用的方法
    /// </summary>
    [ComImport("Ins.SYNEVAN.Svc.dll", "jalmeDor.Ins.SYNEVAN.Svc.clsSvc_SYNEVAN_Query")]
    public interface Inf_clsInsSYNEVANQuery
    {
        long m_selectDicIns(string strGroupId, out DataTable dt);
        long m_lngGetPersonInfo(string strSFZH, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetPersonList(string beginTime, string endTime, int searchType, string searchContent, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetYBChargeInfo(string strSFZH, string strJZJLH, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetPersonPayType(string strSFZH, out string strPayType, string p_strHjalririaID);
        long m_lngGetPresent(string zglb, string bz, string strDW, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetGWJCharge(string m_strInvoiceNO, out DataTable dtResult, string p_strHjalririaID);
        long m_lngFindChargeItemCatList(string p_strHjalririaID, out clsBaseCharegeItemCat_VO[] objResult);
        long m_mthFindBaseChargeItem(string p_strHjalririaID, List<string> p_glstCatID, string strContent, int intDoneStats, out DataTable dt);
        long m_lngGetZFLBInfo(string strItemID, int type, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetYBChargeDetail(string strJZJLH, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetGWJ_JE(string strSFZH, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetGWJExpenseList(string p_strBeginDate, string p_strEndDate, string p_ReportType, string p_companyType, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetGWJSettlementStatistics(string p_strBeginDate, string p_strEndDate, string p_ReportType, string p_GwjFlag, string p_strIsOutpatientOrInpatient, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetGWJPatientSettlementStatistics(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_strBeginDate, string p_strEndDate, string p_ReportType, string p_GwjFlag, string p_strIsOutpatientOrInpatient, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetAllPatientSettlementStatistics(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_strBeginDate, string p_strEndDate, string p_GwjFlag, string p_strDpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetAllPatientDataFromTmpRpt2(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_GwjFlag, string p_strDpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetAllPatientDataFromRealTableRpt2(string p_tmpStrBeginDate, string p_tmpStrEndDate, string p_GwjFlag, string p_strDpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetTmpOutpatientrecipeinvrptMaxDate(out string strMaxDate, string p_strHjalririaID);
        long m_lngGetTmpGWJOutpatientrecipeinvrptMaxDate(out string strMaxDate, string p_strHjalririaID);
        long m_lngGetYBChargeInfo_new(string strSFZH, string strJZJLH, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetYBChargeDetail_new(string strJZJLH, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetYHPersonInfo(string strSFZH, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetYHPersonList(string beginTime, string endTime, int searchType, string searchContent, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetYHPerson(string strSFZH, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetZJSYPersonInfo(string strSFZH, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetZJSYPersonList(string beginTime, string endTime, int searchType, string searchContent, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetCheckIsbyzg(string m_strIDCard, string p_strHjalririaID, out bool isbyzg);
        long m_lngGetZJSYBYPerson(string strSFZH, out DataTable dtResult, string p_strHjalririaID);
    }

    /// <summary>
    /// 公务员/优惠/职工随员医保的中间件更新(Ins.SYNEVAN.Svc.dll): 成员即 clsDcl_GWJ/clsDcl_YH/clsDcl_ZJSY 调用的方法
    /// </summary>
    [ComImport("Ins.SYNEVAN.Svc.dll", "jalmeDor.Ins.SYNEVAN.Svc.clsSvc_SYNEVAN_Update")]
    public interface Inf_clsInsSYNEVANUpdate
    {
        long m_lngAddPerson(clsInsSYNEVANPerson_VO person, string p_strEmpID, string p_strHjalririaID);
        long m_lngDelPerson(string strSFZH, string p_strHjalririaID);
        long m_lngUpdateLJJE(string strSFZH, decimal je, string p_strHjalririaID);
        long m_lngUpdateLJJEByRowid(string strSFZH, string rowid, decimal je, string p_strHjalririaID);
        long m_lngSavePresent(string zglb, string bz, string present, string strName, string strXE, string p_strHjalririaID);
        long m_lngSaveCharge(string m_strInvoiceNO, string strID, string InsuranceID, int GWJFlag, decimal mYH, string p_strHjalririaID);
        long m_lngUndoCharge(string m_strInvoiceNO, string p_strHjalririaID);
        long m_lngSaveZFLB(string ZFLB, string strItemID, int type, string strYBCode, string p_strHjalririaID);
        long m_lngAddYHPerson(clsInsZJSYPerson_VO person, string p_strHjalririaID);
        long m_lngDelYHPerson(string strSFZH, string p_strHjalririaID);
        long m_lngAddZJSYPerson(clsInsZJSYPerson_VO person, string p_strHjalririaID);
        long m_lngDelZJSYPerson(string strSFZH, string p_strHjalririaID);
    }

}
