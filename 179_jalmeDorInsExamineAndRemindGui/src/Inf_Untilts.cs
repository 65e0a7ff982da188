/*
 * Declares two contracts that the ComImport attribute binds, by assembly and class name strings,
 * to a query class and an update class in Ins.GYYB_YH.Svc.dll. Every method returns a long. Most
 * query methods hand data back through out parameters, usually a DataTable. Update methods take
 * tables, value objects, lists, dictionaries or strings as input and have no out parameters. Every
 * method also takes a hjalriria ID string, but its position ranges from first to last, so argument
 * order has to be checked for each method.
 */
namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Ins.ValueObject;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The attribute takes two arguments, so it is the one from jalmeDor.Base.ObjectGenerator and
    /// not the interop ComImport. The assembly and class are named only by string, so the compiler
    /// will not catch a rename of clsInsGYYB_YHQuery.
    /// </summary>
    [ComImport("Ins.GYYB_YH.Svc.dll", "jalmeDor.Ins.GYYB_YH.Svc.clsInsGYYB_YHQuery")]
    public interface Inf_clsInsGYYB_YHQuery
    {
        /// <summary>
        /// Same parameters and out table as m_lngGetPatientHisInfoonly below. The two differ only
        /// by name, so what each returns is decided by the bound service class.
        /// </summary>
        long m_lngGetPatientHisInfo(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult);

        long m_lngGetPatientHisInfoonly(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult);

        /// <summary>
        /// p_IntStatus comes after the out table and is the last argument. The other status-taking
        /// query methods put the status before the out parameter.
        /// </summary>
        long m_lngGetHistoryInfo(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult, int p_IntStatus);

        /// <summary>
        /// Keys the history lookup by inpatient ID instead of the register ID used by the other
        /// history methods, and takes no status.
        /// </summary>
        long m_lngGetHistoryInfoByInpatientId(string p_strHjalririaID, string p_strInpatientId,
            out DataTable dtResult);

        long m_mthGetDepartmentByUserID(string p_strHjalririaID, string strEmpID, out DataTable p_dt);

        /// <summary>
        /// Yields one status string through the out parameter instead of a table.
        /// </summary>
        long m_mthGetYBStatus(string p_strHjalririaID, string p_strRegisteId, out string p_strStatus);

        long m_lngOutHjalririaInfo(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult);


        long m_lngGetUpChargeItem(string p_strHjalririaID, string p_strRegisteId, out DataTable dtResult);


        long m_lngGetYBCode(string p_strHjalririaID, out DataTable dtResult);


        /// <summary>
        /// This overload limits the lookup to the given HIS codes. The overload without a list
        /// covers the whole hjalriria.
        /// </summary>
        long m_lngGetYBCode(string p_strHjalririaID, List<string> lstHisCode, out DataTable dtResult);


        /// <summary>
        /// Overloaded with the next method, which adds a trailing searchType int before the out
        /// table. These two are the only methods here that take the caller's IPrincipal.
        /// </summary>
        long m_lngGetChargeInfoByID(string p_strHjalririaID, IPrincipal p_objPrincipal, string ID, Int32 type, out DataTable dt);

        long m_lngGetChargeInfoByID(string p_strHjalririaID, IPrincipal p_objPrincipal, string ID, Int32 type, Int32 searchType, out DataTable dt);

        long m_mthGetYiBaoCodeInfo(string p_strHjalririaID, out DataTable dtResult);

        long m_lngGetOpdChargeStatus(string p_strHjalririaID, string m_strempid, int p_IntStatus, out DataTable dtResult);

        long m_lngGetIpdChargeStatus(string p_strHjalririaID, string p_strRegisteId, int p_IntStatus, out DataTable dtResult);

        long m_lngGetIpdChargeDetail(string p_strHjalririaID, string m_strRegisteid, string akc190, out DataTable dtResult);

        /// <summary>
        /// Takes its range as DateTime values, while the report methods further down take their
        /// start and end dates as strings.
        /// </summary>
        long m_lngGetAllCharge(string p_strHjalririaID, DateTime m_datStarTime, DateTime m_datLastTime, out DataTable dtResult);

        long m_lngGetApplaySM(string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// Returns an array of value objects rather than a DataTable, as
        /// m_mthFindRecipeNoByPatientID also does.
        /// </summary>
        long m_lngFindChargeItemCatList(string p_strHjalririaID, out clsBaseCharegeItemCat_VO[] objResult);

        /// <summary>
        /// Filters by a list of category IDs, free text and an int done status.
        /// m_mthFindOpdChargeItem has the same shape without the status.
        /// </summary>
        long m_mthFindBaseChargeItem(string p_strHjalririaID, List<string> p_glstCatID, string strContent,
            int intDoneStats, out DataTable dt);

        long m_mthYBBM(string p_strHjalririaID, string strItemID, out DataTable dt);

        /// <summary>
        /// Third m_lngGetYBCode overload. Here the search text follows the out table, so a call
        /// with a trailing string resolves to this overload, and a call without one resolves to the
        /// two-argument form.
        /// </summary>
        long m_lngGetYBCode(string p_strHjalririaID, out DataTable p_dtbResult, string p_strContent);

        /// <summary>
        /// Has no out parameter although it sits among the query methods. All ten arguments are
        /// strings, including the price, so their order is checked only by position.
        /// </summary>
        long m_mthUpdateYBBM(string p_strHjalririaID, string p_strItemID, string p_strOldValue, string p_strNewValue, string p_strNewText, string p_strItemCode, string p_strItemNam, string strYke202, string strYke203, string strItemPrice);

        /// <summary>
        /// The outpatient variant takes both an invoice and a recipe number; the inpatient variant
        /// below takes only the invoice.
        /// </summary>
        long m_lngGetOpdChargeStatusToinvoice(string p_strHjalririaID, string p_strInvoice, string strRecipeNo, int p_IntStatus, out DataTable dtResult);

        long m_lngGetIpdChargeStatusToinvoice(string p_strHjalririaID, string p_strInvoice, int p_IntStatus, out DataTable dtResult);

        long m_mthDetailAllNew(string p_strHjalririaID, out DataTable dt);


        /// <summary>
        /// Dates and pay type are strings. m_mthIpdChargeRpt has the identical signature for the
        /// inpatient side, while m_mthBalanceRpt passes its pay type as an int.
        /// </summary>
        long m_mthOpdChargeRpt(string p_strHjalririaID, string p_datStart, string p_datEnd, string m_strPayType, out DataTable dtResult);

        long m_lngSelectChargeItem(string p_strHjalririaID, string m_stritemcode, out DataTable dt_Charge);

        /// <summary>
        /// Fills two out tables in one call, so both must be declared at the call site.
        /// </summary>
        long m_lngBalance(string p_strHjalririaID, string p_datStart, string p_datEnd, out DataTable dt,out DataTable dtResult);

        long m_mthIpdChargeRpt(string p_strHjalririaID, string p_datStart, string p_datEnd, string m_strPayType, out DataTable dtResult);

        long m_mthFindOpdChargeItem(string p_strHjalririaID, List<string> p_glstCatID, string strContent, out DataTable dt);

        long m_mthFindFrequency(string p_strHjalririaID, string ID,
            out DataTable dt);

        long m_mthFindRecipeNoByPatientID(string p_strHjalririaID, string ID,
        out clsYbSpecUploadVo[] objRI_VO);

        long m_mthFindRecipeDetail1(string p_strHjalririaID, string RecID, out DataTable dt);

        long m_lngGetUsageByCat(string p_strHjalririaID, out DataTable dt);

        long m_mthBalanceRpt(string p_strHjalririaID, string p_datStart, string p_datEnd, int m_intPayType, out DataTable dtResult);

        /// <summary>
        /// Returns the dosage usage for one item ID as a single out string.
        /// </summary>
        long m_lngGetDosuage(string p_strHjalririaID, string p_strItemId, out string p_strDosUsage);

        /// <summary>
        /// OrderCatArr is a non-generic ArrayList, so its element type is not checked at compile
        /// time. QueryColname is passed as a string next to the ID.
        /// </summary>
        long m_lngFindRecipeOrderByID(string p_strHjalririaID, string ID, string QueryColname, ArrayList OrderCatArr, out DataTable dt);

        long m_lngGetChargeItemByOrderID(string p_strHjalririaID, string OrderID, out DataTable dt);

        long m_mthGetOrderInfo(string p_strHjalririaID, string p_strRegisterID, out DataTable resultTable);

        /// <summary>
        /// The hjalriria ID is the only input here, under a differently spelled parameter name.
        /// </summary>
        long m_lngGetHisMedicineInfo(string m_strHJALRIRIAID_CHR, out DataTable dtResult);


        long m_lngGetBedNo(string p_strHjalririaID, string p_strcodeID, out DataTable dtResult);

        /// <summary>
        /// The register ID comes before the hjalriria ID. Both are strings, so a swapped call still
        /// compiles.
        /// </summary>
        long m_lngGetOrderExecuteInfo(string p_strRegisterID, string p_strHjalririaID, out DataTable dtResult);

        long m_mthGetApplyChargeWithoutPasswordInfo(string p_strHjalririaID, string strRegisterId, out DataTable dtResult);


        /// <summary>
        /// The hjalriria ID follows the card number here, not leading as in most methods.
        /// </summary>
        long m_lngGetPatientDataByCardNo(string p_strCardNo, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// The date bounds are strings and lead the argument list, with the hjalriria ID third.
        /// </summary>
        long m_lngGetApplyData(string p_strStartDat, string p_strEndDat, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetOpdMtApplyData(string p_strHjalririaID, string p_strRegisterId, out DataTable p_dtbResult);

        long m_lngGetMedCdyp00000(string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// The hjalriria ID comes after the out table, unlike the neighbouring report methods.
        /// </summary>
        long m_lngGetRecipeDetailReport(DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The hjalriria ID is the second argument here, after YK.
        /// </summary>
        long m_lngGetMedCdyp00003(string YK, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// Same order as m_lngGetApplyData, with dates first and the hjalriria ID third, but the
        /// bounds are DateTime values.
        /// </summary>
        long m_lngGetInstorgeReport(DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strHjalririaID, out DataTable p_dtbResult);

    }

    /// <summary>
    /// Binds to the update class in the same service assembly as the query interface above.
    /// </summary>
    [ComImport("Ins.GYYB_YH.Svc.dll", "jalmeDor.Ins.GYYB_YH.Svc.clsInsGYYB_YHUpdate")]
    public interface Inf_clsInsGYYB_YHUpdate
    {
        /// <summary>
        /// Saves one registration from two value objects and a DataTable in a single call.
        /// </summary>
        long m_lngSaveYbRegisteInfo(string p_strHjalririaID, clsGYYB_YHReturnVO yb03vo, clsGYYB_HjalririaLoginBackVO yb21bvo, DataTable dt);

        long m_lngUpdateYbRegisteInfo(string p_strHjalririaID, string strRegisteId, string strEmp_id);

        /// <summary>
        /// intFlag is a raw int, so any value compiles.
        /// </summary>
        long m_lngUpdateYbRegisteStatus(string p_strHjalririaID, string m_strRegisteid, int intFlag);

        /// <summary>
        /// Nine positional string arguments follow the hjalriria ID, so swapping any two still
        /// compiles.
        /// </summary>
        long m_lngUpdateYbMTRegisteInfo(string p_strHjalririaID, string m_strRegisteid, string akc192, string ykc013, string ykc014, string akc190, string aac001, string aka130, string yab003);

        long m_mthSetChargeStatu(string p_strHjalririaID, DataTable dt, string m_strRegisteid, string m_strEmpID);

        /// <summary>
        /// Overloaded: this form clears by register ID, and the next clears by an explicit list of
        /// charge IDs. Passing a List&lt;string&gt; selects the second.
        /// </summary>
        long m_mthDelChargeStatu(string p_strHjalririaID, string m_strRegisteid);

        long m_mthDelChargeStatu(string p_strHjalririaID, List<string> m_strPChargeIdList);

        /// <summary>
        /// The outpatient save m_lngSavOpdCharge reuses the same clsGYYB_IpdChargeBackVO type but
        /// drops the register ID.
        /// </summary>
        long m_lngSavIpdCharge(string p_strHjalririaID, string m_strRegisteid, clsGYYB_IpdChargeBackVO icbVO, string m_strEmpID, string m_strInvoiceNO);

        long m_lngSaveIpdChargeDetail(string p_strHjalririaID, string m_strRegisteid, DataTable p_dtbDataSet);

        long m_lngSaveOutReg(string p_strHjalririaID, string m_strRegisteid, string m_strEmpID, int m_intStatus);

        /// <summary>
        /// m_lngSaveYbBaseCode93, 05 and 04 share one shape: the hjalriria ID and a DataTable of
        /// rows.
        /// </summary>
        long m_lngSaveYbBaseCode93(string p_strHjalririaID, DataTable dt);

        long m_lngSavOpdCharge(string p_strHjalririaID, clsGYYB_IpdChargeBackVO icbVO, string m_strEmpID, string m_strInvoiceNO);

        /// <summary>
        /// Mirrors m_lngModIpdCharge. The second string is a recipe ID here and a register ID
        /// there, and both end with the same bool blnPage.
        /// </summary>
        long m_lngModOpdCharge(string p_strHjalririaID, string m_yka103, string m_strRecipeID, string m_strEmpID, bool blnPage);

        long m_lngSaveYbBaseCode05(string p_strHjalririaID, DataTable dt);

        long m_lngSaveYbBaseCode04(string p_strHjalririaID, DataTable dt);

        long m_lngModIpdCharge(string p_strHjalririaID, string m_yka103, string strRegisteId, string m_strEmpID, bool blnPage);

        long m_lngSavSettleAccounts(string p_strHjalririaID, clsGYYB_SettleAccountBackVO savo, DataTable dtSource);

        long m_mthSettleStatu(string p_strHjalririaID, DataTable dt);

        long m_mthSetApplerStatu(string p_strHjalririaID, string m_strpstatus, string m_strappid);


        long m_mthSavSMCode(string p_strHjalririaID, clsGYYB_SMCodeVO smVo);

        long m_mthDelSMCode(string p_strHjalririaID, clsGYYB_SMCodeVO smVo);

        long m_lngUpdateYbChargeDiscount(string p_strHjalririaID, string registerid, List<clsGYYB_ChargeDiscountVO> m_lstDiscountVO);

        /// <summary>
        /// Each row is a string array, so the fields inside each array are positional and untyped.
        /// m_lngUpdateYbOpdBalance and m_lngSaveOpdG002A take the same List&lt;string[]&gt; shape.
        /// </summary>
        long m_lngUpdateYbBalance(string p_strHjalririaID, List<string[]> lstbalance);

        long m_lngUpdateYbOpdBalance(string p_strHjalririaID, List<string[]> lstopdbalance);

        long m_lngSavOpdChargeTM(string p_strHjalririaID, string strakc228, string stryka059, string stryka103);

        /// <summary>
        /// Apart from m_lngChangeStorageUploadStatus, this is the only update method that takes a
        /// DateTime.
        /// </summary>
        long m_lngUpdateYbG002A(string p_strHjalririaID, string m_straaz267, string m_strorderid, DateTime m_RecordDat);

        long m_lngSaveOpdG002A(string p_strHjalririaID, List<string[]> lstSpecialItem);

        long m_lngDeleteApplayid(string p_strHjalririaID, string applayid);

        long m_mthUpdatespecial(string p_strHjalririaID, string strSpecialid);

        /// <summary>
        /// The hjalriria ID sits between the order list and the status, so string arguments are easy
        /// to misplace.
        /// </summary>
        long m_mthUpdateOrderUploadMark(string p_strRegisterID, System.Collections.Generic.List<string> listOrderID, string p_strHjalririaID,
                        string UpdateStatus);

        /// <summary>
        /// The charge ID leads and the hjalriria ID comes second, unlike most update methods.
        /// </summary>
        long m_mthUpdateEquipCode(string p_strChargeID, string p_strHjalririaID, string p_strEquipCode);

        /// <summary>
        /// The hjalriria ID is still first but has a differently spelled parameter name.
        /// </summary>
        long m_lngSaveYbSignOnInfo(string p_strHJALRIRIAID_CHR, clsGYYB_SignOnVO objSignNoVO);

        /// <summary>
        /// The hjalriria ID is second, after the list of execute IDs.
        /// </summary>
        long m_lngUpdateExecuteStatus(List<string> listOrderExeID, string p_strHjalririaID, string UpdateStatus);

        long m_mthSaveApplyChargeWithoutPasswordInfo(string p_strHjalririaID, clsChargeWithoutPasswordVO_CD objChargeWithoutPasswordVO);

        long m_mthUpdateApplyChargeWithoutPasswordAuditResults(string p_strHjalririaID, clsChargeWithoutPasswordVO_CD objChargeWithoutPasswordVO);

        long m_mthAddInsCall3rdLibLog(string p_strHjalririaID, clsInsCall3rdLibLogVO_CD objInsCall3rdLibLogVO);

        long m_mthUpdateInsCall3rdLibLog(string p_strHjalririaID, clsInsCall3rdLibLogVO_CD objInsCall3rdLibLogVO);

        /// <summary>
        /// Takes its fields as a string dictionary; m_lngModifyApplyYH14B has the same signature.
        /// </summary>
        long m_lngSaveYH14A(string p_strHjalririaID, Dictionary<string, string> dicSpecialItem);

        /// <summary>
        /// The hjalriria ID comes last, after two other strings.
        /// </summary>
        long m_lngRollBackApplyYH15(string p_strSpecialid, string p_strYKC112, string p_strHjalririaID);

        long m_lngModifyApplyYH14B(string p_strHjalririaID, Dictionary<string, string> dicSpecialItem);

        /// <summary>
        /// The hjalriria ID comes last here, after the state string, so swapping the two still
        /// compiles.
        /// </summary>
        long m_lngUpdateYBStatus(int intIndexType, List<string> strListID, string p_strState, string p_strHjalririaID);

        /// <summary>
        /// Same signature as m_lngUpdateYBUploadState in the ExamineAndRemind update interface, but
        /// bound to a different service class.
        /// </summary>
        long m_lngUpdateYBUploadState(List<String> p_lstSERIESID, string p_strHjalririaID);

        /// <summary>
        /// The update date comes before the hjalriria ID, which comes last.
        /// </summary>
        long m_lngChangeStorageUploadStatus(List<string> seriesid, string p_strHjalririaID, DateTime p_dtmUpdateDate);

    }
}
