/*
 * Declares the contracts for a set of outpatient charge reporting services, one interface per
 * service class. Each interface carries a two-argument ComImportAttribute that names a dll and a
 * class in its Svc namespace. That attribute resolves within the imported jalmeDor namespaces,
 * since System.Runtime.InteropServices is not imported. Most members return a long and hand their
 * results back through out or ref DataTables, lists, strings or decimals, and most take a
 * hjalriria id string. The interfaces hold no state and set no order of calls of their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Checkout and balance history queries. Every member except m_mthGetbalancerepeatinvoinfo and
    /// m_lngCheckData takes an IPrincipal as its first argument.
    /// </summary>
    [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsRegister_SupportedSvc")]
    public interface Inf_clsRegister_SupportedSvc
    {
       
        /// <summary>
        /// strDate is an array rather than a single date, and the results come back as three out
        /// tables. The same-named member on Inf_clsSvc_ChargeReport_Query has the same parameters
        /// plus a trailing bool p_blnIsAll.
        /// </summary>
        long m_lngGetCheckOutOfData(IPrincipal objPrincipal,
        string p_strHjalririaId,
        string RptID,
        int RptType,
        int intRecFlag,
        string OPREMPID,
        string[] strDate,
        out DataTable dtRecipesumde,
        out DataTable dtCheckOut, out DataTable dtRecipeinv);
        /// <summary>
        /// Returns void, so unlike its neighbours it gives no long result. InvonoArr is an out
        /// array, and the int status input follows it, so positional callers pass status last.
        /// </summary>
        void m_mthGetbalancerepeatinvoinfo(string p_strHjalririaId, string BalanceEmp, string BalanceTime, out string[] InvonoArr, int status);
        /// <summary>
        /// Takes a single check date and check man id, and returns one table in dtbAllRecipeinv.
        /// </summary>
        long m_lngGetAllRecipeinvInfo(IPrincipal p_objPrincipal, string strCheckDate, string strCheckManID, string p_strHjalririaID, out DataTable dtbAllRecipeinv);
        /// <summary>
        /// Takes one date string and a report id, and returns a single checkout table. The
        /// m_lngGetPayTypeAndCheckOutDatahistory overloads return the checkout table alongside
        /// others.
        /// </summary>
        long GetCheckOutHistory(IPrincipal p_objPrincipal, string strDate, string BALANCEEMP, string strRptId, string p_strHjalririaID, out DataTable dtCheckOut);
        /// <summary>
        /// The p_strHjalririaNo input sits after the three out tables, so positional callers must
        /// pass it last. This overload takes a date array and a report id and type, where the
        /// overload below takes a single date.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutDatahistory(IPrincipal p_objPrincipal, String p_strHjalririaId, string RptID, int RptType, string[] strDateArr, string BALANCEEMP, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv, string p_strHjalririaNo);
        /// <summary>
        /// Has exactly the same parameter list as m_lngGetHistor below. Only the name tells the two
        /// apart, so calling the wrong one still compiles.
        /// </summary>
        long m_lngGetHistorRegister(IPrincipal p_objPrincipal, string startDate, string endDate, string checkMan, string strHjalririaId, out DataTable dt);
        /// <summary>
        /// Takes no IPrincipal. The operator id comes first and the hjalriria id second, and the
        /// date comes back through the out string CheckDate.
        /// </summary>
        long m_lngCheckData(string OperID, string p_strHjalririaID, out string CheckDate);
        /// <summary>
        /// Keyed by OPREMPID and one date string. The four out tables arrive as pay type, recipe
        /// sum, checkout and recipe inv, and callers must declare them in that order.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutData(IPrincipal p_objPrincipal, string OPREMPID, string strDate, string p_strHjalririaID, out DataTable dtPayType, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv);
        /// <summary>
        /// Differs from m_lngGetPayTypeAndCheckOutData by taking BALANCEEMP instead of OPREMPID and
        /// taking the hjalriria id second. The four out tables keep the same order.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutDatahistory(IPrincipal p_objPrincipal, string p_strHjalririaId, string strDate, string BALANCEEMP, out DataTable dtPayType, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv);
        /// <summary>
        /// Fills nine out tables: four pairs (dt1/dtDe1 through dt4/dtDe4) followed by dtType. All
        /// are DataTable, so swapping two out variables compiles without error.
        /// </summary>
        long m_lngGetDataAllOfStat(IPrincipal p_objPrincipal, string CheckDate, string checkMan, string p_strHjalririaID, out DataTable dt1, out DataTable dtDe1, out DataTable dt2, out DataTable dtDe2, out DataTable dt3, out DataTable dtDe3, out DataTable dt4, out DataTable dtDe4, out DataTable dtType);
        /// <summary>
        /// Takes only the principal and hjalriria id and returns one table.
        /// </summary>
        long m_lngReturnAllBALANCEEMP(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// Same inputs and output as m_lngGetHistorRegister above. A caller must choose by name.
        /// </summary>
        long m_lngGetHistor(IPrincipal p_objPrincipal, string startDate, string endDate, string checkMan, string strHjalririaId, out DataTable dt);
        /// <summary>
        /// Two inputs, strINTERNALFLAG and strCheckManName, follow the five out tables. The out
        /// order is pay type, checkout, recipe sum, payment, emp, which differs from the department
        /// variant below.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutBetWeenDay(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string p_strHjalririaID, out DataTable dtPayType, out DataTable dtCheckOut, out DataTable dtRecipesumde, out  DataTable dtPayment, out  DataTable dtEmp, string strINTERNALFLAG, string strCheckManName);
        /// <summary>
        /// Out order here is pay type, recipe sum, payment, checkout, emp, which is not the order
        /// of m_lngGetPayTypeAndCheckOutBetWeenDay. Copying a call between the two without
        /// reordering silently swaps tables. strDeptID comes last, after strINTERNALFLAG.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutBetOfDept(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, string p_strHjalririaID, out DataTable dtPayType, out DataTable p_dtRecipesumde, out DataTable p_dtPayment, out DataTable dtCheckOut, out DataTable dtEmp, string strINTERNALFLAG, string strDeptID);
        /// <summary>
        /// strINTERNALFLAG follows the out table. The same-named member on
        /// Inf_clsSvc_ChargeReportAssist_Query takes no principal and no flag.
        /// </summary>
        long m_lngGetCheckMan(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtEmpAll, string strINTERNALFLAG);
        /// <summary>
        /// Like m_lngGetCheckMan above, it puts strINTERNALFLAG after the out table.
        /// </summary>
        long m_lngGetDeptInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable m_dtDept, string strINTERNALFLAG);
    }
    /// <summary>
    /// Earning collection queries. m_lngGetTypeID returns a table, and the collect methods take
    /// type ids as string arrays.
    /// </summary>
    [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsReportEarningSvc")]
    public interface Inf_clsReportEarningSvc
    {
        /// <summary>
        /// Takes a report id and a group id with the hjalriria id. It returns its table through
        /// p_dtbTypeID.
        /// </summary>
        long m_lngGetTypeID(string p_strRptID, string p_strGroupID, string p_strHjalririaID, out DataTable p_dtbTypeID);
        long m_lngGetDoctorEarningCollect(string strBeginDat, string strEndDat, string[] p_strTypeIDArr1, string[] p_strTypeIDArr2, string p_strHjalririaID, out DataTable m_dtbReport);
        /// <summary>
        /// Takes both type id arrays and returns three tables. The three numbered methods below
        /// each return just one of them: 1 takes no array, 2 takes only the first array and 3 only
        /// the second.
        /// </summary>
        long m_lngGetGroupEarningCollect(string strBeginDat, string strEndDat, string[] p_strTypeIDArr1, string[] p_strTypeIDArr2, string p_strHjalririaID, out DataTable dt1, out DataTable dt2, out DataTable dt3);
        long m_lngGetGroupEarningCollect1(string strBeginDat, string strEndDat, string p_strHjalririaID, out DataTable dt1);
        long m_lngGetGroupEarningCollect2(string strBeginDat, string strEndDat, string[] p_strTypeIDArr1, string p_strHjalririaID, out DataTable dt2);
        long m_lngGetGroupEarningCollect3(string strBeginDat, string strEndDat, string[] p_strTypeIDArr2, string p_strHjalririaID, out DataTable dt3);
    }
    /// <summary>
    /// The largest service contract here, covering earning, government pay type, doctor medicine,
    /// district and bill reports. Most members take the hjalriria id and end with one or more out
    /// tables.
    /// </summary>
    [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsReport_Svc")]
    public interface Inf_clsReport_Svc
    {
        /// <summary>
        /// dtResult is ref, so the caller must assign the variable, even to null, before the call,
        /// and the method may replace it.
        /// </summary>
        long m_lngGetGroupInfo(string p_strHjalririaID, ref DataTable dtResult);
        /// <summary>
        /// Takes a flag string and a bill number range, and returns a total table and an item table
        /// in that order.
        /// </summary>
        long m_lngGetSummaryData(string p_strHjalririaId, string flag, string p_strBillNoStart, string p_strBillNoEnd,
            out DataTable dtbTotalSum, out DataTable dtbItemSum);
        /// <summary>
        /// mode is an int chosen by the caller. strEmpID comes just before the out table.
        /// </summary>
        long m_lngGetItemIncomeLog(string p_strHjalririaId, int mode, string strBeginDate, string strEndDate,string strEmpID,out DataTable dtbSource);
        long m_lngMeditionProtectReport(string finddate, string finddateLast,string type,string p_strHjalririaID, out System.Data.DataTable p_tabReport);
        long m_lngSelectDoctorEarning(string strBeginDat, string strEndDat, string p_strHjalririaID, out DataTable m_dtbReport);
        long m_lngSelectGroupEarning(string strBeginDat, string strEndDat, string p_strHjalririaID, out DataTable m_dtbReport);

        /// <summary>
        /// Has the same signature as m_lngGetGovPayTypelist on Inf_clsStatCollectionsSvc.
        /// </summary>
        long m_lngGetGovPayTypelist(string[] p_strPatientTypeList,string p_strHjalririaID, out System.Data.DataTable dtbTypeList);
        long m_lngGetChargeEmpList(string p_strHjalririaID, out DataTable p_dtbChargeEmp);
        /// <summary>
        /// The GFJZHZ and GFBP queries share one parameter list, and GFGZSYJ drops only the leading
        /// report id. A call moved between them must add or remove that argument.
        /// </summary>
        long m_lngGetGovstatReport_GFJZHZ(string p_strRptId, string p_strDateBegin, string p_strDateEnd,
     string[] p_strGfTypeIdArr, string p_strChargeEmpId, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
        long m_lngGetGovstatReport_GFBP(string p_strRptId, string p_strDateBegin, string p_strDateEnd,
string[] p_strGfTypeIdArr, string p_strChargeEmpId, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
        long m_lngGetGovstatReport_GFGZSYJ(string p_strDateBegin, string p_strDateEnd,
string[] p_strGfTypeIdArr, string p_strChargeEmpId, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);

        /// <summary>
        /// Takes the pay type ids as a single string, not a string array as in the Govstat queries
        /// above.
        /// </summary>
        long m_lngRptGFMonth(string p_strBeginDate, string p_strEndDate, string p_strRptID,
            string p_strPayTypeIDArr, string p_strHjalririaID, out System.Data.DataTable p_dtRecord);
        
        long m_lngGetAllPatientPaytype(string p_strHjalririaID, out System.Data.DataTable dtbResult);
        /// <summary>
        /// Takes DateTime bounds rather than date strings, plus an int type selector.
        /// </summary>
        long m_lngYouHuiRecipeStat(DateTime dtmStart, DateTime dtmEnd, string strDoctor, 
            string strRptID, int intType, string p_strHjalririaID, out System.Data.DataTable dtResult);
        
        /// <summary>
        /// Takes two report ids and two string arrays, and returns four tables as two pairs: dtMZ
        /// with dtMZDetail, then dtZY with dtZYDetail.
        /// </summary>
        long m_lngQugongfeiMZZY(string strRptIDMZ, string strRptIDZY, string[] p_strAreaSocializedIDArr,
            string p_strStartDate, string p_strEndDate, string[] p_strAreaArr, string p_strHjalririaID,
            out System.Data.DataTable dtMZ, out System.Data.DataTable dtMZDetail,
            out System.Data.DataTable dtZY, out System.Data.DataTable dtZYDetail);
        long m_lngGetDistrict(string p_strHjalririaID, out System.Data.DataTable p_dtDistrict);

        /// <summary>
        /// Returns a DataTable. The same-named member on Inf_clsSvc_ChargeReport_Query returns an
        /// out string instead.
        /// </summary>
        long m_lngGetChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate,
          out System.Data.DataTable p_dtResult);

        /// <summary>
        /// Takes DateTime bounds and two List&lt;string&gt; pay type groups. It returns one table
        /// and three out decimals, and a caller must receive all of them.
        /// </summary>
        long m_lngChargeReckoning_SELBEZO(DateTime p_dtBeginRecDate, DateTime p_dtEndRecDate, string RptID, List<string> YbPayTypeArr,
            List<string> GyPayTypeArr, string p_strHjalririaID, out DataTable dtbCharge, out decimal p_decCfs,
            out decimal p_decFps, out decimal p_decZffps);

        long m_lngGetDoctorVsDept_gy(string p_strHjalririaID, out System.Data.DataTable dtbResult);
        /// <summary>
        /// The out table sits second, before the time range, bill type id and p_blnTimeType inputs,
        /// so positional callers must place it there.
        /// </summary>
        long m_lngGetAdminBillReport(string p_strHjalririaId, 
            out System.Data.DataTable p_dtResult, string p_strStartTime, string p_strEndTime, int p_intBillTypeID, bool p_blnTimeType);
        /// <summary>
        /// Takes an int flag and a pharma id array. The 2 variant below takes neither the array nor
        /// anything in its place.
        /// </summary>
        long m_lngGetDoctorUseMedicine(int p_intFlag,string p_strStartTime, string p_strEndTime,string[] p_strPharmaidArr,string p_strHjalririaID,out System.Data.DataTable p_dtResult);
        long m_lngGetDoctorUseMedicine2(int p_intFlag, string p_strStartTime, string p_strEndTime,string p_strHjalririaID,out System.Data.DataTable p_dtResult);
        /// <summary>
        /// Pairs string inputs with two List&lt;string&gt; filters, p_lstPatientType and
        /// p_lstChargeID.
        /// </summary>
        long m_lngGetLowInsuranceStatistics(string p_strType, string p_strRepId, string p_strBeginTime,
                    string p_strEndTime, List<string> p_lstPatientType, List<string> p_lstChargeID, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
        long m_lngGetOperationDetail(string p_strHjalririaID,string p_strStart, string p_strEnd,string p_strDocID, out System.Data.DataTable p_dtResult);
        /// <summary>
        /// Returns two tables: p_dtTotal first, then p_dtResult.
        /// </summary>
        long m_lngGetAllHjalririaData(string p_strHjalririaID, string p_strStart,string p_strEnd, out DataTable p_dtTotal,out System.Data.DataTable p_dtResult);
        /// <summary>
        /// Filters by a single department id and an int type. The _doc variant below takes a group
        /// id, two bools and a stat type instead.
        /// </summary>
        long m_lngGetDoctorByStatByDept(string p_strHjalririaID, string beginDate, string endDate, string p_strDeptID, int type, out System.Data.DataTable p_dtResult);
        long m_lngGetDoctorByStatByDept_doc(string p_strHjalririaID, string groupid, bool bolFlag, string beginDate, string endDate, int StatType, bool rbDoctor, out System.Data.DataTable p_dtResult);
    }
    /// <summary>
    /// Two lookups, one for balance history and one for parameters.
    /// </summary>
    [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsShowBill_Svc")]
    public interface Inf_clsShowBill_Svc
    {
        /// <summary>
        /// Returns two tables, dtbCalc and then dtbCheckOut, for an employee and a date range.
        /// </summary>
        long m_lngGetBalanceDataHistory(string p_strHjalririaId, string strEmpId, string strBalanceDate, string p_strDateTo,
              out System.Data.DataTable dtbCalc, out System.Data.DataTable dtbCheckOut);
        /// <summary>
        /// Returns two string arrays rather than tables. Each out array is assigned by the method,
        /// as the out modifier requires.
        /// </summary>
        long m_lngGetParamForSelbezoDocWorkLoad(string p_strHjalririaID, out string[] p_strCmDeptIdArr, out string[] p_strYbCalcTypeArr);
    }
    /// <summary>
    /// Mixes report queries with helpers and writes. m_ArrGettoken returns an ArrayList,
    /// ConvertObjToDecimal returns a decimal, and m_lngSaveHjalririaEmpConfirmRec and
    /// m_lngUpdateIsPayFlag take lists of records or ids to write.
    /// </summary>
    [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsStatCollectionsSvc")]
    public interface Inf_clsStatCollectionsSvc
    {
        /// <summary>
        /// p_lstDeptid is a single string despite its name. The out table comes before the trailing
        /// inputs, and this member adds p_strContainsDrug ahead of p_intHjalririaMode.
        /// </summary>
        long m_lngStatInOutReportAll(string p_strItemID, string p_lstDeptid, string p_strBeginDate, string p_strEndDate,
                   string p_strHjalririaID, out System.Data.DataTable p_dtResult, string p_strContainsDrug, int p_intHjalririaMode);
        /// <summary>
        /// Same parameters as m_lngStatInOutReport2 below, so only the name picks between them.
        /// </summary>
        long m_lngStatInOutReport(string p_strItemID, string p_lstDeptid, string p_strBeginDate, string p_strEndDate,
            string p_strHjalririaID, out System.Data.DataTable p_dtResult, int p_intHjalririaMode);
        long m_lngStatInOutReport2(string p_strItemID, string p_lstDeptid, string p_strBeginDate, string p_strEndDate,
          string p_strHjalririaID, out System.Data.DataTable p_dtResult, int p_intHjalririaMode);

        /// <summary>
        /// Takes a full class name and an operation string, and returns a form name as an out
        /// string.
        /// </summary>
        long m_lngFindModeName(string p_strFullClassName, string p_strOpeWay, string p_strHjalririaID, out string p_strFormName);

        /// <summary>
        /// p_blnIsInvoDate is a bool switch between two date readings, passed just before the out
        /// table.
        /// </summary>
        long m_lngFindOutPatintSortDetail(string p_strHjalririaId, string strBeginDate, string strEndDate,bool p_blnIsInvoDate,out System.Data.DataTable dtResult);
        long m_lngFindCommunityMBalanceDetail(string p_strHjalririaId, int intType, string p_strTypeID, string strBeginDate,
           string strEndDate, out System.Data.DataTable dtResult);

        /// <summary>
        /// The refund sort and detail queries take DateTime bounds and share the same parameter
        /// list.
        /// </summary>
        long m_lngGetOutPatientRefundmentSort(DateTime p_dtBegin, DateTime p_dtEnd, string p_strHjalririaId, out System.Data.DataTable dtResult);
        long m_lngGetOutPatientRefundmentde(DateTime p_dtBegin, DateTime p_dtEnd,string p_strHjalririaId, out System.Data.DataTable dtResult);

        /// <summary>
        /// Takes a key and a type string and returns one table.
        /// </summary>
        long m_lngGetBacterins(string p_strkey, string p_strType, string p_strHjalririaID, out System.Data.DataTable dtbResult);

        /// <summary>
        /// The overloads are told apart by what follows p_strTypeID. A bool selects this one, and
        /// two more strings, a medstore id and a med id, select the next.
        /// </summary>
        long m_lngFindBacStatDetail(string p_strHjalririaId, string strBeginDate, string strEndDate,
               string p_strTypeID, bool p_blnDateType, out System.Data.DataTable dtResult);
        long m_lngFindBacStatDetail(string p_strHjalririaId, string strBeginDate, string strEndDate,
            string p_strTypeID, string p_strMedstoreID, string p_strMedID, out System.Data.DataTable dtResult);

        /// <summary>
        /// flag is an int. The range comes back as a single out string.
        /// </summary>
        long m_lngGetHistortyRange(string p_strHjalririaId,int flag,out string strRange);
        /// <summary>
        /// p_lstpageCount is ref, so the caller must pass an assigned list variable, which the
        /// method may replace.
        /// </summary>
        long m_lngGetPageCount(string p_strHjalririaID, ref List<int> p_lstpageCount);
        long m_lngFindEmployeeTreatFeeData(string strBeginDate, string strEndDate, string p_strHjalririaID,out System.Data.DataTable dtResult);
        /// <summary>
        /// Takes no hjalriria id and returns an ArrayList, not a long. It splits by the sign
        /// argument.
        /// </summary>
        System.Collections.ArrayList m_ArrGettoken(string str, string sign);
        long m_lngGetGovPayTypelist(string[] p_strPatientTypeList,string p_strHjalririaID, out System.Data.DataTable dtbTypeList);
        long m_lngSelectGovStatData(string strDateBegin, string strDateEnd,string[] strTypeid,
            string strChargeEmpid, string p_strHjalririaID, out System.Data.DataTable dtbSource);

        /// <summary>
        /// Takes an array of confirm VOs together with a list of charge numbers, and returns only a
        /// long.
        /// </summary>
        long m_lngSaveHjalririaEmpConfirmRec(jalmeDor.Opd.ValueObject.clsOPConfirmHjalririaEmp_VO[] p_objConfrimVO, 
           List<string> p_lstChargeNo, string p_strHjalririaID);
        /// <summary>
        /// Takes a list of seq ids and returns no data beyond the long.
        /// </summary>
        long m_lngUpdateIsPayFlag(List<string> lstSeqid, string p_strHjalririaID);
        /// <summary>
        /// p_lstChargeNO is ref and comes after the employee inputs. The overload below has no list
        /// and puts the hjalriria id after the employee number.
        /// </summary>
        long m_lngGetThisHjalririaMedFee(string strDateBegin, string strDateEnd, string strReportID, string strPaytypeID,
        string p_strHjalririaID, out System.Data.DataTable dtbResult, string strEmployeeName, string p_strEmpNO, ref List<string> p_lstChargeNO);
        long m_lngGetThisHjalririaMedFee(string p_strBeginDate, string p_strEndDate, string p_strEmpNO, string p_strHjalririaID,
        out System.Data.DataTable p_dtResult);
        /// <summary>
        /// Returns a decimal from an object argument and takes no hjalriria id.
        /// </summary>
        decimal ConvertObjToDecimal(object obj);
        /// <summary>
        /// p_type is an int selector ahead of the department and report ids.
        /// </summary>
        long m_lngStatInOutExDep(int p_type, string p_strDeptid, string p_strRptid, string p_strBeginDate,
            string p_strEndDate, string p_strHjalririaID, out System.Data.DataTable p_dtResult);
        /// <summary>
        /// The hjalriria id is the last argument, after the out table.
        /// </summary>
        long m_lngGetInvoData(string p_strStartInvo, string p_strEndInvo, int intFlag, out DataTable p_dtbResult, string p_strHjalririaId);
    }

    /// <summary>
    /// Three save operations, each taking a date range and the hjalriria id and returning only a
    /// long, with no out values.
    /// </summary>
    [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsStatCollectionsSvc_Update")]
    public interface Inf_clsStatCollectionsSvc_Update
    {
        long m_lngSaveEcoIncomeReport(string strBeginDate, string strEndDate, string p_strHjalririaId);

        /// <summary>
        /// Adds a report id and a sum group id. The doc variant below takes only the report id.
        /// </summary>
        long m_lngSaveGroupIncomeReport(string strBeginDate, string strEndDate, string strReportID, string strSumGroupID, string p_strHjalririaId);

        long m_lngSaveDocIncomeReport(string strBeginDate, string strEndDate, string strReportID, string p_strHjalririaId);
    }
    /// <summary>
    /// Lookup helpers for charge reports: check men, employees, departments, order dictionary and
    /// items.
    /// </summary>
    [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_ChargeReportAssist_Query")]
    public interface Inf_clsSvc_ChargeReportAssist_Query
    {
        /// <summary>
        /// Takes no principal and no flag, unlike the same-named member on
        /// Inf_clsRegister_SupportedSvc.
        /// </summary>
        long m_lngGetCheckMan(string p_strHjalririaID, out DataTable dtCheckMan);
        /// <summary>
        /// Looks up by employee number and returns both the id and the name as out strings.
        /// </summary>
        long m_lngGetEmpName(string p_strEmpNo, string p_strHjalririaID, out string p_strEmpId, out string p_strEmpName);
        long m_lngGetDepartmentList(string p_strHjalririaId, string p_strEmpID, out DataTable p_dtbDept);
        /// <summary>
        /// Takes two hjalriria id strings, p_strHjalririaId and p_strHjalririaID, plus an array of
        /// department ids.
        /// </summary>
        long m_lngGetAllDeptByEmpid(string p_strHjalririaId, string strEmpid, string[] arrDept, string p_strHjalririaID, out List<jalmeDor.Opd.ValueObject.clsDepartmentVO> p_lstAllDept);

        /// <summary>
        /// Takes only the department id array and the hjalriria id, and fills a list of department
        /// VOs.
        /// </summary>
        long m_lngGetAllDeptDeptArray(string[] arrDept, string p_strHjalririaID, out List<jalmeDor.Opd.ValueObject.clsDepartmentVO> p_lstAllDept);

        long m_lngGetOrderdic(string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// The overloads differ by argument count. Passing strNotIn first selects the
        /// three-argument form.
        /// </summary>
        long m_lngGetItemsByInitChar(string p_strHjalririaID, out DataTable dtbResult);
        long m_lngGetItemsByInitChar(string strNotIn, string p_strHjalririaID, out DataTable dtbResult);

        /// <summary>
        /// Returns a single table for one employee id.
        /// </summary>
        long m_lngGetEmployee(string p_strEmpId,string p_strHjalririaID ,out DataTable dt);
    }

    /// <summary>
    /// Charge report queries, including the day reckoning variants, the checkout daily reports and
    /// the social report queries.
    /// </summary>
    [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_ChargeReport_Query")]
    public interface Inf_clsSvc_ChargeReport_Query
    {
        /// <summary>
        /// Shares its name with m_lngGetInvoData on Inf_clsStatCollectionsSvc but not its shape.
        /// Here the hjalriria id comes first, there are two out tables, and intFlag is last. A call
        /// moved between the two interfaces needs its arguments reordered.
        /// </summary>
        long m_lngGetInvoData(string p_strHjalririaId, string p_strStartInvo, string p_strEndInvo,
            out DataTable p_dtbResult, out DataTable p_dtbRePrint, int intFlag);
        /// <summary>
        /// Takes an employee id and a begin and end date, and returns one table.
        /// </summary>
        long m_lngGetOpEmpRecipeNumsNew(string p_strHjalririaId, string EmpID, string BeginDate, string EndDate, out DataTable dt);
        long m_lngGetRegisterStatData(string p_strHjalririaId, string p_strOperatorId, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult);
        long m_lngGetRegisterBillReprintByDate(string p_strHjalririaId, string p_strOperatorId, string p_strStartDate, string p_strEndDate, 
            out System.Data.DataTable p_dtResult);
        /// <summary>
        /// The invoice queries from here to m_lngFindOutpatientCountSort take no hjalriria id,
        /// unlike most members of this interface.
        /// </summary>
        long m_lngFindInvoiceStatDetail(string strBeginDate, string strEndDate,
               out System.Data.DataTable dtResult, out System.Data.DataTable dtbInvoice,out System.Data.DataTable dtCharge);
        /// <summary>
        /// Returns the invoice and charge tables. The StatDetail form above adds dtResult in front
        /// of those two.
        /// </summary>
        long m_lngGetInvoiceByDate(string strBeginDate, string strEndDate,
             out System.Data.DataTable dtbInvoice, out System.Data.DataTable dtCharge);

        /// <summary>
        /// Same out shape as m_lngFindInvoiceStatDetail, but bounded by invoice numbers instead of
        /// dates.
        /// </summary>
        long m_lngFindInvoiceStatDetailByInvoNo(string strBeginInvoNo, string strEndInvoNo,
               out System.Data.DataTable dtResult, out System.Data.DataTable dtbInvoice, out System.Data.DataTable dtCharge);
        long m_lngGetInvoiceByInvNo(string p_strBeginInvNo, string p_strEndInvNo,
             out System.Data.DataTable dtbInvoice, out System.Data.DataTable dtCharge);
        long m_lngFindOutpatientCountSort(string strBeginDate, string strEndDate, out System.Data.DataTable dtResult);
        /// <summary>
        /// Takes the chosen departments as a list of VOs, two int selectors and DateTime bounds.
        /// </summary>
        long m_lngDiagItemStatRpt(string p_strHjalririaId, string p_strItemID,
            int intDeptType, List<jalmeDor.Opd.ValueObject.clsDepartmentVO> lstchoseDeptVo, int intDateType,
            DateTime p_dtBegin, DateTime p_dtEnd, out DataTable dtResult);
        /// <summary>
        /// intflag is an int selector passed just before the out table.
        /// </summary>
        long m_lngMZBankCard(string p_strHjalririaId, string strStart, string strEnd, int intflag, out System.Data.DataTable dtMZBankCard);
        long m_lngMZExpertEspecialWorkRpt(string p_strHjalririaId, string p_strDateBegin, string p_strDateEnd, List<jalmeDor.Opd.ValueObject.clsDepartmentVO> p_lstDeptid, out DataTable dtResult);
        /// <summary>
        /// dtResult is ref, so the caller must assign it first.
        /// </summary>
        long m_lngGetRptDoctorPerformance(string p_strHjalririaId, string p_beginDate, string p_endDate, string p_strStatType,
            string p_strDoctorID, ref DataTable dtResult);
        long m_lngGetOPDayReckoningTime(string p_strHjalririaId, string EmpID, string BeginDate, string EndDate, out DataTable dt);

        /// <summary>
        /// p_intNum is ref. The caller must initialise it, and the method may overwrite it with the
        /// count.
        /// </summary>
        long m_lngGetChargeCount(string p_strHjalririaId, string EmpID, ref int p_intNum);
        /// <summary>
        /// Takes no hjalriria id. p_blRes is ref and must be assigned before the call.
        /// </summary>
        long m_lngCheckModifyRecord(DateTime p_InvNoBeginTime, string[] p_strTargetInvNO, ref bool p_blRes);
        /// <summary>
        /// IsRec and RecTimeArr come before the report id, and five tables come back in a fixed
        /// order: charge, invoice, payment and two category tables.
        /// </summary>
        long m_lngDayReckoning(string p_strHjalririaId, string EmpID,bool IsRec, List<string> RecTimeArr, string RptID,out DataTable dtCharge , out DataTable dtInvoice , out DataTable dtPayment ,out DataTable dtChargeCat, out DataTable dtChargeCat2);
        /// <summary>
        /// The three leading strings are ref, so the caller must assign them before the call, and
        /// the method may overwrite them. Unlike m_lngDayReckoning, this takes no hjalriria id.
        /// </summary>
        long m_lngDayReckoning_GY(ref string empNO,ref string strRecNO, ref string OperName, string EmpID, bool IsRec, List<string> RecEmpId, List<string> RecTimeArr, string RptID, out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtChargeCat);
        /// <summary>
        /// The out decimals p_decJzs and p_decCfs sit between outputs and are followed by an input
        /// list, p_lstNoJzsTypeList, and one more out table. Positional callers must interleave
        /// them exactly this way.
        /// </summary>
        long m_lngDayReckoning_Sollavio(string p_strHjalririaId, string EmpID, bool IsRec, 
            List<string> RecTimeArr, string RptID, out DataTable dtCharge, out DataTable dtInvoice,
            out DataTable dtPayment, out DataTable dtChargeCat, out DataTable dtChargeCat2,
            out decimal p_decJzs, out decimal p_decCfs, List<string> p_lstNoJzsTypeList, out DataTable dtChargeDetail);
        /// <summary>
        /// The principal comes second here, while m_lngGetRecEmp below takes it first. Swapping the
        /// two calls needs the arguments reordered.
        /// </summary>
        long m_lngFinanceEmp(string p_strHjalririaId, IPrincipal p_objPrincipal, out DataTable dtbResult);
        long m_lngGetRecEmp(IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable dtbResult);
        /// <summary>
        /// Identical to the member on Inf_clsRegister_SupportedSvc except for the trailing
        /// p_blnIsAll.
        /// </summary>
        long m_lngGetCheckOutOfData(IPrincipal objPrincipal, 
           string p_strHjalririaId, 
           string RptID, 
           int RptType, 
           int intRecFlag, 
           string OPREMPID,
           string[] strDate,
           out DataTable dtRecipesumde, 
           out DataTable dtCheckOut, 
           out DataTable dtRecipeinv,
           bool p_blnIsAll);
        /// <summary>
        /// Takes both an enmHjalriria value and a hjalriria id string.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutDatahistory(IPrincipal p_objPrincipal, 
            jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, 
            String p_strHjalririaId, string RptID, int RptType, 
            string[] strDateArr, string BALANCEEMP, 
            out DataTable dtRecipesumde, out DataTable dtCheckOut, 
            out DataTable dtRecipeinv, bool p_blnIsYxey, 
            out DataTable dtPayType);

        /// <summary>
        /// Takes a list of report group ids and returns only the recipe sum table.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutDatahistory_Drug(IPrincipal p_objPrincipal,
            jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria,
            String p_strHjalririaId, string RptID, List<string> lstRptGroupID, 
            string[] strDateArr, string BALANCEEMP,
            out DataTable dtRecipesumde);

        /// <summary>
        /// Takes no principal and no hjalriria id, and uses a begin and end date string instead of
        /// a date array.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO(string RptID, string p_strDate_begin,
            string p_strDate_end, string BALANCEEMP, out DataTable dtRecipesumde, 
            out DataTable dtCheckOut,
            out DataTable dtRecipeinv);

        /// <summary>
        /// The three checkout daily queries share one parameter list, so only the name chooses
        /// between them.
        /// </summary>
        long m_lngGetCheckOutDaily(IPrincipal p_objPricipal, string p_strHjalririaId, 
            string strDatFrom, string strDatTo, string strRecEmpID, 
            out System.Data.DataTable dtResult);

        long m_lngGetCheckOutDailyBYCP(IPrincipal p_objPricipal, string p_strHjalririaId, 
            string strDatFrom, string strDatTo, string strRecEmpID, 
            out System.Data.DataTable dtResult);

        long m_lngGetCheckOutDailyBYCPInvoDate(IPrincipal p_objPricipal, string p_strHjalririaId, 
            string strDatFrom, string strDatTo, string strRecEmpID, 
            out System.Data.DataTable dtResult);

        /// <summary>
        /// arrRpt is an ArrayList of report entries. The method returns two tables: recipe sum,
        /// then payment.
        /// </summary>
        long m_lngGetDateOfSum(IPrincipal p_objPricipal, string p_strHjalririaId, 
            string strDatFrom, string strDatTo,System.Collections.ArrayList arrRpt, 
            out System.Data.DataTable dtRecipeSum, out System.Data.DataTable dtPayment);

        long m_lngGetChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, 
            string p_strEndDate,out string p_strInfo);

        /// <summary>
        /// Takes no hjalriria id, nor do the other social report and no-balance list queries after
        /// it.
        /// </summary>
        long m_lngGetSocialReportByDate(string p_strPatientPayType, string p_strStratDate, string p_strEndDate,
           out System.Data.DataTable p_dtResult);

        long m_lngGetSocialReportGroupByDate(string p_strPatientPayType, string p_strStratDate, string p_strEndDate,
         out System.Data.DataTable p_dtResult);

        /// <summary>
        /// The overload taking a List&lt;string&gt; of employee ids narrows the result to those
        /// employees. The other takes only the end date.
        /// </summary>
        long m_lngGetChargeNoBalanceEmpList(string p_strEndDate, out System.Data.DataTable p_dtbNoBalanceList);
        long m_lngGetChargeNoBalanceEmpList(List<string> p_lstEmpIds, string p_strEndDate,
            out System.Data.DataTable p_dtbNoBalanceList);

        /// <summary>
        /// Returns one table for a start and end date.
        /// </summary>
        long m_lngGeOPChargeReport(string p_strHjalririaId, string p_strStratDate, string p_strEndDate,out DataTable p_dtbResult);
    }

    /// <summary>
    /// Reckoning and verify writes that return only a long.
    /// </summary>
    [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_ChargeReport_Update")]
    public interface Inf_clsSvc_ChargeReport_Update
    {
        /// <summary>
        /// The overload with a leading bool lets the caller set p_blnRecDateIdDbSysDate. The
        /// three-string form takes no such switch.
        /// </summary>
        long m_lngOPDayReckoning(string p_strHopitalId, string EmpID, string RecDate);
        long m_lngOPDayReckoning(bool p_blnRecDateIdDbSysDate, string p_strHopitalId, string EmpID, string RecDate);
        /// <summary>
        /// Takes no hjalriria id. The array form below takes several record dates for one employee,
        /// type and remark.
        /// </summary>
        long m_lngVerify(string strRecDat, string strEmpID, string strType, string strRemark);
        long m_lngVerifyArr(string[] strRecDat, string strEmpID, string strType, string strRemark);
        long m_lngOPDayReckoning_obdatix(string p_strHopitalId, string EmpID, string RecDate);
    }

       /// <summary>
       /// Charge item and department statistics.
       /// </summary>
       [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_ChargeitemStatBydept_Query")]
    public interface Inf_clsSvc_ChargeitemStatBydept_Query
    {
        long m_GetItemByItemCat(string CatID, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>
        /// Returns an array of item category VOs rather than a table.
        /// </summary>
        long m_lngFindChargeItemCatList(string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsCharegeItemCat_VO[] objResult);

        /// <summary>
        /// Same signature as the SOLLAVIO variant below, so only the name selects which one runs.
        /// </summary>
        long m_lngGetDeptCharitemStat(string p_strHjalririaId, string flag, string p_strDateBegin, string p_strDateEnd,
            string[] p_arrRecType, List<string> p_lstDeptid, out DataTable dtResult);
        long m_lngGetDeptCharitemStatSOLLAVIO(string p_strHjalririaId, string flag, string p_strDateBegin, string p_strDateEnd,
            string[] p_arrRecType, List<string> p_lstDeptid, out DataTable dtResult);
        /// <summary>
        /// Has the same name as m_lngGetAllDeptByEmpid on Inf_clsSvc_ChargeReportAssist_Query but
        /// takes no department array and no second hjalriria id.
        /// </summary>
        long m_lngGetAllDeptByEmpid(string p_strHjalririaId, string strEmpid, out List<jalmeDor.Opd.ValueObject.clsDepartmentVO> p_lstAllDept);
    
    }

       /// <summary>
       /// Department and department group lookups.
       /// </summary>
       [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_DeptMapping_Query")]
       public interface Inf_clsSvc_DeptMapping_Query
       {
           long m_lngGetDeptList(string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
           /// <summary>
           /// Returns the groups of one type as a list of group VOs. m_lngGetDeptGroupEntry then
           /// takes a group id and lists its departments.
           /// </summary>
           long m_lngGetDeptGroup(string p_strType, string p_strHjalririaID, out List<jalmeDor.Opd.ValueObject.clsDeptGroupVO> p_lstDeptGroup);
           long m_lngGetDeptGroupEntry(string p_strGroupID, string p_strHjalririaID, out List<jalmeDor.Opd.ValueObject.clsDepartmentVO> p_lstDept);
       }

       /// <summary>
       /// Department group writes. Every member takes the hjalriria id as its last argument.
       /// </summary>
       [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_DeptMapping_Update")]
       public interface Inf_clsSvc_DeptMapping_Update
       {
           long m_lngAddDeptGroup(jalmeDor.Opd.ValueObject.clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID);
           long m_lngDelDeptGroupRecord(string p_strGroupID, string p_strHjalririaID);
           long m_lngModifyDeptGroup(string p_strGroupID, jalmeDor.Opd.ValueObject.clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID);
           long m_lngInsertSingelEntry(jalmeDor.Opd.ValueObject.clsDeptGroupVO objDeptgroupVo, string p_strHjalririaID);
           /// <summary>
           /// Takes a list of group VOs in one call, while the single-entry methods above take one
           /// VO each.
           /// </summary>
           long m_lngDeleteEntryBatch(List<jalmeDor.Opd.ValueObject.clsDeptGroupVO> p_lstDeptGroup, string p_strHjalririaID);
       }

       /// <summary>
       /// Drug statistics. Each member except GetItem and m_lngDoctorUseDrugScale_YQ takes
       /// strHjalririaID first.
       /// </summary>
       [ComImportAttribute("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_DrugForSollavio")]
       public interface Inf_clsSvc_DrugForSollavio
       {
           long m_lngGetDrugProportionForDept(string strHjalririaID, string strStart, string strEnd, out System.Data.DataTable dtbResult);
           /// <summary>
           /// Max is an int limit passed right after the hjalriria id. m_lngGetDoctorUseMedMost has
           /// the same parameter list.
           /// </summary>
           long m_lngGetUseMedBeforeN(string strHjalririaID, int Max, string strStart, string strEnd, out System.Data.DataTable dtbResult);
           /// <summary>
           /// Typ is an int selector placed before the item id.
           /// </summary>
           long m_GetMedCollect(string strHjalririaID, int Typ, string itemID, string strStart, string strEnd, out System.Data.DataTable dtbResult);
           /// <summary>
           /// Takes no hjalriria id, unlike its neighbours.
           /// </summary>
           long GetItem(string itemName, out System.Data.DataTable dtbResult);
           long m_lngGetDoctorUseMedMost(string strHjalririaID, int Max, string strStart, string strEnd, out System.Data.DataTable dtbResult);
           /// <summary>
           /// Takes an IPrincipal but no hjalriria id, and returns one table.
           /// </summary>
           long m_lngDoctorUseDrugScale_YQ(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, out System.Data.DataTable p_dtbResult);
       }
}
