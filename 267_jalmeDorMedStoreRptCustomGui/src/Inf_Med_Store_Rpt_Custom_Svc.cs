/*
 * Declares the contracts this report GUI uses to reach a set of medicine storage and pharmacy
 * report services. An internal outer class holds no state and nests one interface per service
 * class. Each interface carries a ComImport attribute that pairs the same DLL file name with a
 * full service class name. System.Runtime.InteropServices is not imported here and its attribute
 * takes no arguments, so this attribute resolves through the other namespace imports. Most members
 * return a long, pass results back through out parameters (usually DataTables or value objects)
 * and take a string hjalriria ID last.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Security.Principal;

using jalmeDor.Base.ObjectGenerator;


using jalmeDor.Med.ValueObject;
using clsMS_TotalAccountVO = com.obsania.jalmeDor.ValueObject.clsMS_TotalAccountVO;
using clsMS_AccountPeriodVO = com.obsania.jalmeDor.ValueObject.clsMS_AccountPeriodVO;
using clsMS_Account = com.obsania.jalmeDor.ValueObject.clsMS_Account;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
    /// Has no fields and only an empty constructor, so it serves only to group the service
    /// interfaces, which callers name as Inf_Med_Store_Rpt_Custom_Svc.Inf_... . Because the class
    /// is internal, its public nested interfaces cannot be reached from another assembly by normal
    /// access rules.
    /// </summary>
    internal class Inf_Med_Store_Rpt_Custom_Svc
    {
        /// <summary>
        /// There is nothing to initialise, since the class has no fields. The nested interfaces can
        /// be named without creating an instance.
        /// </summary>
        public Inf_Med_Store_Rpt_Custom_Svc()
        {
        }

        /// <summary>
        /// 定义 Med.Store.Rpt.Custom.Svc.dll 属性使用的接口
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsAcceptanceSupplierListSVC")]
        public interface Inf_clsAcceptanceSupplierListSVC
        {
            /// <summary>
            /// Counterpart of m_lngGetAcceptanceSupplierListOut. Both take the same storage,
            /// invoice and hjalriria IDs and differ only in name, so calling the wrong one is not
            /// caught by the compiler.
            /// </summary>
            long m_lngGetAcceptanceSupplierListIn(string p_strStorageID, string p_strInvoiceNo, out DataTable dtbIn, string p_strHjalririaID);
            /// <summary>
            /// Like its In counterpart, this places the out table third, before the hjalriria ID.
            /// C# requires any implementation to assign dtbOut before a normal return, but it may
            /// still be assigned null or an empty table.
            /// </summary>
            long m_lngGetAcceptanceSupplierListOut(string p_strStorageID, string p_strInvoiceNo, out DataTable dtbOut, string p_strHjalririaID);
        }

        /// <summary>
        /// Groups account period work for one storage. It reads periods and accounts, finds the
        /// latest account ID and the first sequence of an ended account, checks for unconfirmed
        /// accounts, uncommitted records and whether cancelling is allowed, generates an account
        /// for a date range, and builds total-account and statistics reports.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsAccountPeriod_Supported_SVC")]
        public interface Inf_clsAccountPeriod_Supported_SVC
        {
            /// <summary>
            /// This overload finds one period by its long main sequence. The next two overloads
            /// take a storage ID instead and differ only in their out type, so the declared type of
            /// the caller's out variable (DataTable or clsMS_AccountPeriodVO[]) picks the one that
            /// binds. An out var argument cannot choose between them.
            /// </summary>
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, long p_lngMainSEQ, out clsMS_AccountPeriodVO p_objAccPeVO, string p_strHjalririaID);
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbAccountData, string p_strHjalririaID);
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, string p_strStorageID, out clsMS_AccountPeriodVO[] p_objAccountData, string p_strHjalririaID);
            /// <summary>
            /// Gives the latest account ID as a string through p_strID. Its type matches the
            /// account ID parameters of m_lngGetAccout, m_lngGetTotalAccount and
            /// m_lngGetEndAccountFirstSEQ.
            /// </summary>
            long m_lngGetLatestAccountID(IPrincipal p_objPrincipal, string p_strStorageID, out string p_strID, string p_strHjalririaID);
            /// <summary>
            /// The two m_lngGetAccout overloads have the same inputs and differ only in whether the
            /// out value is a clsMS_Account or a DataTable, so the caller's out variable type
            /// decides which is called.
            /// </summary>
            long m_lngGetAccout(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, out clsMS_Account p_objRecord, string p_strHjalririaID);
            long m_lngGetAccout(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, out DataTable p_objDtb, string p_strHjalririaID);
            /// <summary>
            /// Takes a begin date, end date and storage and returns two outputs: the generated
            /// account record and an array of long sequence numbers. m_lngCheckHasUnConfirmAccount
            /// takes the same range and storage arguments in the same order.
            /// </summary>
            long m_lngGenarateAccount(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, out clsMS_Account p_objAccount, out long[] p_lngSEQArr, string p_strHjalririaID);
            /// <summary>
            /// Unlike most members, returns its result directly instead of a long with an out
            /// value, and takes no principal or hjalriria ID.
            /// </summary>
            string m_strGetProcessType(string p_strChitty);


            /// <summary>
            /// Returns two arrays: chitty IDs as strings and series IDs as longs, even though the
            /// second carries a p_int prefix. Only a single end date is passed to the cancel check
            /// below, not a range.
            /// </summary>
            long m_lngCheckHasUnConfirmAccount(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, out string[] p_strChittyIDArr, out long[] p_intSeriesIDArr, string p_strHjalririaID);
            /// <summary>
            /// The result comes back in p_blnCanCancel, not in the long return value. The account
            /// ID comes before the storage ID here, while m_lngGetAccout takes storage first. Both
            /// are strings, so reversed arguments still compile.
            /// </summary>
            long m_lngCheckCanCancelAccount(IPrincipal p_objPrincipal, DateTime p_dtmEndDate, string p_strAcccountID, string p_strStorageID, out bool p_blnCanCancel, string p_strHjalririaID);
            /// <summary>
            /// Returns a hint string rather than a flag, so a caller decides from its text, or its
            /// absence, whether uncommitted records exist in the date range.
            /// </summary>
            long m_lngCheckHasUnCommitRecord(IPrincipal p_objPrincipal, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, string p_strStorageID, out string p_strHintText, string p_strHjalririaID);
            /// <summary>
            /// The account ID comes before the storage ID. The out long has the same type as the
            /// p_lngEndFirstSEQ parameter taken by the two _Divide members below.
            /// </summary>
            long m_lngGetEndAccountFirstSEQ(IPrincipal p_objPrincipal, string p_strAccountID, string p_strStorageID, out long p_lngSEQ, string p_strHjalririaID);
            /// <summary>
            /// Returns a single clsMS_TotalAccountVO for one account. The _Divide variants below
            /// return an array of them for a date range.
            /// </summary>
            long m_lngGetTotalAccount(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, out clsMS_TotalAccountVO p_objAccount, string p_strHjalririaID);
            /// <summary>
            /// Takes the same arguments as m_lngGetTotalAccount_DivideNoAcc, plus p_strRptType just
            /// before the out array. Account ID, last account ID and report type are three adjacent
            /// strings, so any order of them compiles.
            /// </summary>
            long m_lngGetTotalAccount_Divide(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin, DateTime p_dtmEnd, long p_lngEndFirstSEQ, string p_strAccountID, string p_strLastAccountID, string p_strRptType, out clsMS_TotalAccountVO[] p_objAccount, string p_strHjalririaID);
            /// <summary>
            /// This member has no report type argument, so the out array follows the last account
            /// ID directly. Do not reuse a _Divide call by only renaming it.
            /// </summary>
            long m_lngGetTotalAccount_DivideNoAcc(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin, DateTime p_dtmEnd, long p_lngEndFirstSEQ, string p_strAccountID, string p_strLastAccountID, out clsMS_TotalAccountVO[] p_objAccount, string p_strHjalririaID);
            /// <summary>
            /// Overload with no principal and no storage ID; it binds when only the out table and
            /// the hjalriria ID are supplied.
            /// </summary>
            long m_lngGetAccountPeriod(out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Takes the account ID before the store ID, the reverse of the storage-first order
            /// used by most members of this interface.
            /// </summary>
            long m_lngQueryAccountMonth(string p_strAccountId, string p_strStoreId, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Takes the same storage, range, sequence and two account IDs as the _Divide members,
            /// but fills one m_clsMS_Account_Report object instead of an array.
            /// </summary>
            long m_lngGetTotalAccountReport_ET(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, long p_lngSEQ, string p_strAccountID, string p_strLastAccountID, out m_clsMS_Account_Report p_accountVO, string p_strHjalririaID);

            /// <summary>
            /// Takes no principal. The drug store ID comes before the account ID, unlike
            /// m_lngQueryAccountMonth.
            /// </summary>
            long m_lngMedicineAccountStatistics(string p_strDrugStoreId, string p_strAccountId, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// m_lngQueryPutMedicineDetail and m_lngQuerySendMedicineDetail share an identical
            /// signature with two out tables each, so only the member name distinguishes a put
            /// query from a send query.
            /// </summary>
            long m_lngQueryPutMedicineDetail(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId, bool p_blnIsCode, string p_strMedicine, out DataTable p_dtResult1, out DataTable p_dtResult2, string p_strHjalririaID);
            long m_lngQuerySendMedicineDetail(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId, bool p_blnIsCode, string p_strMedicine, out DataTable p_dtResult1, out DataTable p_dtResult2, string p_strHjalririaID);
        }

        /// <summary>
        /// Collects unrelated report lookups that share one service class: new medicine notices, a
        /// profit report, returns to unit and the full list of storage rooms.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsAddNewMedicinesNoticeSVC")]
        public interface Inf_clsAddNewMedicinesNoticeSVC
        {
            /// <summary>
            /// p_intSetID is typed as a string here, while m_lngGetMedicinTypeSetInfo takes its set
            /// ID as an int.
            /// </summary>
            long m_lngGetAddNewMedicineNotice(string p_intSetID, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID);
            /// <summary>
            /// Takes no storage or principal, only the date range, so its result is not narrowed to
            /// a single storage.
            /// </summary>
            long m_lngGetProfitReport(DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID);

            long m_lngGetMedReturnToUnitReport(string p_strStorageId, DateTime p_dtmBegin, DateTime p_dtmEnd,
                out DataTable p_dtbResult, string p_strHjalririaID);

            /// <summary>
            /// Needs only the hjalriria ID and returns every storage room row the service supplies
            /// in one table.
            /// </summary>
            long m_lngGetAllMedStorageRoom(out DataTable p_dtbResult, string p_strHjalririaID);
        }

        /// <summary>
        /// Year-level and shortage reports, nurse unit lookup and transfusion totals, split by
        /// inpatient, outpatient and emergency.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsAllYearReport_Supported_SVC")]
        public interface Inf_clsAllYearReport_Supported_SVC
        {
            /// <summary>
            /// The year is passed as a string, not as a DateTime or an int, so the caller formats
            /// it.
            /// </summary>
            long m_lngGetMSAllYearReport(IPrincipal p_objPrincipal, string p_strStorageID, string p_strYear,
                string p_strMedicineID, out DataTable p_dtbResult,string p_strHjalririaID);

            /// <summary>
            /// The three bools (p_blnIsHjalriria, p_blnCombine and p_blnTotal) are positional and
            /// same-typed. The first two sit together, so passing them swapped still compiles.
            /// </summary>
            long m_lngGetNotEnoughReport(IPrincipal p_objPrincipal, string p_strDeptID, bool p_blnIsHjalriria, bool p_blnCombine, System.DateTime p_dtmStart,
             System.DateTime p_dtmEnd, string p_strMedicineID, bool p_blnTotal, out DataTable p_dtbResult, string p_strHjalririaID);

            long m_lngGetNurserUnitInfomation(IPrincipal p_objPrincipal, string m_strEmpid, out DataTable m_dtReuslt, string p_strHjalririaID);

            /// <summary>
            /// p_blnIsHjalriria comes before the store ID here, and the nurse unit sits near the
            /// end.
            /// </summary>
            long m_lngGetTransfusionTotalReport(IPrincipal p_objPrincipal, bool p_blnIsHjalriria,
                string p_strDrugStoreDeptID, string p_strMedicineID, DateTime p_dtmBegin, DateTime p_dtmEnd,
                string p_strNurseUnit, out DataTable p_dtbReport, string p_strHjalririaID);

            /// <summary>
            /// Has the same signature as m_lngGetTransfusionTotalReportForEmergency. Neither takes
            /// a medicine ID or nurse unit, unlike the general transfusion report.
            /// </summary>
            long m_lngGetTransfusionTotalReportForOutPatient(IPrincipal p_objPrincipal,
                string p_strDrugStoreDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd,
                out DataTable p_dtbReport, string p_strHjalririaID);

            long m_lngGetTransfusionTotalReportForEmergency(IPrincipal p_objPrincipal,
                string p_strDrugStoreDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd,
                out DataTable p_dtbReport, string p_strHjalririaID);
        }


        /// <summary>
        /// A single report member. The storage, asking department and medicine type are three
        /// adjacent strings ahead of the date range.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsAmountOutStorageSVC")]
        public interface Inf_clsAmountOutStorageSVC
        {
            long m_lngGetAmountOutStorage(string p_strStorageid, string p_strAskdept, string p_strMedicineTypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID);
        
        }

        /// <summary>
        /// Balance queries and detail reports for a storage, including variants that also return
        /// profit and loss tables, plus a system parameter lookup and the account IDs for a drug
        /// store.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsBalanceReport_Supported_SVC")]
        public interface Inf_clsBalanceReport_Supported_SVC
        {
            long m_lngGetBalance(IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// Returns the last balance time as a DateTime through its out parameter. The long
            /// return value carries no date.
            /// </summary>
            long m_lngGetLastBalanceTime(IPrincipal p_objPrincipal, string p_strStorageId, out DateTime p_dtTime, string p_strHjalririaID);

            /// <summary>
            /// The two m_lngGetBalanceDetail overloads differ in their inputs. This one needs only
            /// a storage; the next one adds a medicine ID and a start and end date before the out
            /// table.
            /// </summary>
            long m_lngGetBalanceDetail(IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbResult, string p_strHjalririaID);

            long m_lngGetBalanceDetail(IPrincipal p_objPrincipal, string p_strStorageID, string p_strMedid,
                DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID);

            /// <summary>
            /// Takes both the current and last account IDs together with a date range. This matches
            /// the account and last account pair used by the account period _Divide members.
            /// </summary>
            long m_lngGetBalanceDetailForDrugStore(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, string p_strLastAccountID,
                DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID);

            /// <summary>
            /// Fills two out tables, for recipe and put detail. The _sollavio variant below adds
            /// two more.
            /// </summary>
            long m_lngGetRecipeAndPutDetail(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strStorageID,
                DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, out DataTable p_dtbPutDetail, string p_strHjalririaID);
            /// <summary>
            /// Extends m_lngGetRecipeAndPutDetail with two more out tables, for profit and loss
            /// detail, placed before the hjalriria ID.
            /// </summary>
            long m_lngGetRecipeAndPutDetail_sollavio(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strStorageID,
                DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, out DataTable p_dtbPutDetail, out
                DataTable p_dtbProfitDetail, out DataTable p_dtbLossDetail, string p_strHjalririaID);

            /// <summary>
            /// Matches the medicine-and-range m_lngGetBalanceDetail overload, then adds profit and
            /// loss out tables before the hjalriria ID.
            /// </summary>
            long m_lngGetBalanceDetail_sollavio(IPrincipal p_objPrincipal, string p_strStorageID, string p_strMedid,
                DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult, out DataTable p_dtbProfitDetail, out
                DataTable p_dtbLossDetail, string p_strHjalririaID);

            /// <summary>
            /// Same signature and name as m_lngGetSysParm in Inf_clsMS_Public_Supported_SVC, so
            /// either interface can supply a system parameter string by code.
            /// </summary>
            long m_lngGetSysParm(IPrincipal p_objPrincipal, string p_strCode,
                out string p_strParm, string p_strHjalririaID);

            /// <summary>
            /// Despite the m_mth prefix it returns a long. Apart from its name, its parameters
            /// match the m_lngGetAccountPeriod overload that returns a clsMS_AccountPeriodVO array.
            /// </summary>
            long m_mthGetAccountIDListForDrugStore(IPrincipal p_objPrincipal, string p_strStorageID, out clsMS_AccountPeriodVO[] p_objAccountData, string p_strHjalririaID);
        }

        /// <summary>
        /// Monthly storage reports. The month is passed as a DateTime, and two members also take a
        /// top-N count.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsCustomReport_Supported_SVC")]
        public interface Inf_clsCustomReport_Supported_SVC
        {
            long m_lngGetInStorageMonitorReport(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmMonth, out DataTable p_dtbReport, string p_strHjalririaID);
            long m_lngGetAntibioticsReport(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmMonth, out DataTable p_dtbReport, string p_strHjalririaID);
            /// <summary>
            /// p_intTopSeveral sits between the month and the out table. It limits how many entries
            /// the service should rank.
            /// </summary>
            long m_lngGetAntibioTopSeveralReport(IPrincipal p_objPrincipal, string p_strStorageID,DateTime p_dtmMonth, int p_intTopSeveral, out DataTable p_dtbReport, string p_strHjalririaID);
            /// <summary>
            /// Takes four adjacent strings (storage, medicine type, medicine and antibiotics flag)
            /// before a start and end month, so their order must follow this signature exactly.
            /// </summary>
            long m_lngGetVariableRateReport(IPrincipal p_objPrincipal, string p_strStorageID, string p_strMedicineTypeID, string p_strMedicineID, string p_strAntibioticsFlag, DateTime p_dtmStartMonth, DateTime p_dtmEndMonth, int p_intTopSeveral, out DataTable p_dtbReport, string p_strHjalririaID);
            /// <summary>
            /// The only member here with no storage ID; it filters by start and end month alone.
            /// </summary>
            long m_lngGetApplyReport(IPrincipal p_objPrincipal, DateTime p_dtmStartMonth, DateTime p_dtmEndMonth, out DataTable p_dtbReport, string p_strHjalririaID);
        }

        /// <summary>
        /// Shared drug store lookups: database date, store and import/export type info, medicine
        /// type info, recipe, in-storage and out-storage info by store, gross checks and store
        /// settings.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsDS_Public_Supported_SVC")]
        public interface Inf_clsDS_Public_Supported_SVC
        {
            /// <summary>
            /// Returns the database date directly and takes no hjalriria ID or principal.
            /// </summary>
            DateTime m_datGetDataBaseDate();
            long m_lngGetMedStoreInfo(out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// Takes two string arrays, for in-storage and out-storage, that select which import
            /// and export types to return.
            /// </summary>
            long m_lngGetImpAndExpTypeInfo(string[] p_arrInStorage, string[] p_arrOutStorage, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// p_strType is a string array, so several medicine types can be requested in one call.
            /// </summary>
            long m_lngGetMedTypeInfoWithStoreID(string p_strDrugStoreID, string[] p_strType, out DataTable p_dtbResult, string p_strHjalririaID);

            /// <summary>
            /// Here p_strMedicineID comes after p_strHjalririaID, unlike most members where the
            /// hjalriria ID is last. Both are strings, so swapping them still compiles and queries
            /// with the wrong values.
            /// </summary>
            long m_lngGetRecipeAndPutInfoByStoreID(string p_strDrugStoreID, DateTime p_datBeginDate, DateTime p_datEndDate,
                out DataTable p_dtbResult, string p_strHjalririaID, string p_strMedicineID);

            /// <summary>
            /// This overload swaps the medicine ID and begin date for a DataTable of medicine info
            /// and a single end date. The hjalriria ID is last here.
            /// </summary>
            long m_lngGetRecipeAndPutInfoByStoreID(string p_strDrugStoreID, DataTable p_dtbMedicineInfo, DateTime p_datEndDate,
                out DataTable p_dtbResult, string p_strHjalririaID);

            /// <summary>
            /// Takes a type array and a full date range. Unlike the neighbouring by-store members,
            /// it has no medicine ID.
            /// </summary>
            long m_lngGetMedInfoByStoreID(string p_strDrugStoreID, string[] p_strType, DateTime p_datBeginDate, DateTime p_datEndDate,
                out DataTable p_dtbResult, string p_strHjalririaID);

            /// <summary>
            /// Same order as m_lngGetRecipeAndPutInfoByStoreID: the medicine ID follows the
            /// hjalriria ID, and the compiler cannot catch the two strings swapped.
            /// </summary>
            long m_lngGetInStorageInfoWithStoreID(string p_strDrugStoreID, DateTime p_datBeginDate, DateTime p_datEndDate,
                out DataTable p_dtbResult, string p_strHjalririaID, string p_strMedicineID);

            /// <summary>
            /// This overload takes a DataTable of medicine info and only an end date, mirroring the
            /// matching m_lngGetRecipeAndPutInfoByStoreID overload.
            /// </summary>
            long m_lngGetInStorageInfoWithStoreID(string p_strDrugStoreID, DataTable p_dtbMedicineInfo, DateTime p_datEndDate,
                out DataTable p_dtbResult, string p_strHjalririaID);

            /// <summary>
            /// Also puts p_strMedicineID after p_strHjalririaID, so check argument order against
            /// this signature.
            /// </summary>
            long m_lngGetOutStorageInfoWithStoreID(string p_strDrugStoreID, DateTime p_datBeginDate, DateTime p_datEndDate,
                out DataTable p_dtbResult, string p_strHjalririaID, string p_strMedicineID);

            /// <summary>
            /// Also the medicine-info DataTable form with an end date only, and the hjalriria ID
            /// last.
            /// </summary>
            long m_lngGetOutStorageInfoWithStoreID(string p_strDrugStoreID, DataTable p_dtbMedicineInfo, DateTime p_datEndDate,
                out DataTable p_dtbResult, string p_strHjalririaID);

            /// <summary>
            /// The hjalriria ID is the second argument here, not the last.
            /// </summary>
            long m_lngGetCheckGross(DateTime p_dtmBeginDate, string p_strHjalririaID, string p_strMedArr, out DataTable p_dtbResult);

            /// <summary>
            /// The hjalriria ID comes first in this member, ahead of the store ID. Both are strings,
            /// so the compiler will not flag them reversed.
            /// </summary>
            long m_lngGet_t_ds_medstoreset(string hjalririaID,string medstoreID, out DataTable p_dtbResult);
        }

        /// <summary>
        /// A single inventory report member for one storage over a date range.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsDrugInventorySVC")]
        public interface Inf_clsDrugInventorySVC
        {
            long m_lngGetDrugInventory(string p_strstoragerid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID);  
        }


        /// <summary>
        /// The vendor ID sits between the storage ID and the medicine type ID, so all three are
        /// adjacent strings.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsDrugsAmountMatrixSVC")]
        public interface Inf_clsDrugsAmountMatrixSVC
        {
            long m_lngGetDrugsAmountMatrix(string p_strStorageid, string p_strvendorid, string p_strMedicineTypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID);
        }

        /// <summary>
        /// m_lngGetExpiredDrugsReport and m_lngGetDSExpiredDrugsReport have identical signatures,
        /// so only the name selects the DS variant.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsExpiredDrugsReportSVC")]
        public interface Inf_clsExpiredDrugsReportSVC
        {
            long m_lngGetExpiredDrugsReport(string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_lngGetDSExpiredDrugsReport(string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID);
        }

        /// <summary>
        /// Passes the date range before the storage ID, the reverse of the storage-first order in
        /// most report members.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsInStorageAcceptance_Supported_SVC")]
        public interface Inf_clsInStorageAcceptance_Supported_SVC
        {
            long m_lngGetAcceptanceDate(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageid, out DataTable p_dtbData, string p_strHjalririaID);
        }

        /// <summary>
        /// In-storage queries by vendor, plus per-medicine in-store records and in/out account
        /// data.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsInStorageVendorSVC")]
        public interface Inf_clsInStorageVendorSVC
        {
            long m_lngGetInStorageVendor(string p_strstorageid, string p_strmedicinetypeid, string p_strvendorid, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngQueryInstorageIdByVendor(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strVendor, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// The medicine type is an int here, while m_lngGetInStorageVendor takes its medicine
            /// type ID as a string.
            /// </summary>
            long m_lngMedicineInstoreRecord(DateTime p_dtmDate, string p_strStoreId, string p_strMedicineId, int intMedicineType, out DataTable p_dtResult, string p_strHjalririaID);

            /// <summary>
            /// p_strType filters the in/out rows. It sits after the store ID and before the out
            /// table.
            /// </summary>
            long m_lngGetMedicineAccountOutInData(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStoreId,
                string p_strType, out DataTable p_dtResult, string p_strHjalririaID);

        
        }


        /// <summary>
        /// A single ledger member. p_strInOutType selects the in or out movement type, with the
        /// range following.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsLedgerInquirySVC")]
        public interface Inf_clsLedgerInquirySVC
        {
           long m_lngGetLedgerInquiry(string p_strstorageid, string p_strmedicineid, string p_strInOutType, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out DataTable p_dtbResult, string p_strHjalririaID);  
        }

        /// <summary>
        /// Shared lookups used across storage screens: sequences, vendors and manufacturers,
        /// settings and parameters, names and IDs for storages, departments, employees and
        /// medicines, prices, gross and account period times.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsMS_Public_Supported_SVC")]
        public interface Inf_clsMS_Public_Supported_SVC
        {
            /// <summary>
            /// m_lngGetSequence and m_lngGetSequenceArr take no hjalriria ID. The array form asks
            /// for p_intNum values of the named sequence in one call.
            /// </summary>
            long m_lngGetSequence(IPrincipal p_objPrincipal, string p_strSEQName, out long p_lngSEQ);
            long m_lngGetSequenceArr(IPrincipal p_objPrincipal, string p_strSEQName, int p_intNum, out long[] p_lngSEQArr);
            long m_lngGetVendor(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_lngGetManufacturer(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_lngGetMedicinePreptype(IPrincipal p_objPrincipal, out clsMEDICINEPREPTYPE_VO[] p_objMPVO, string p_strHjalririaID);
            long m_lngGetStorageMedicineType(IPrincipal p_objPrincipal, string p_strStorageID, out clsMS_MedicineType_VO[] p_objMTVO, string p_strHjalririaID);

            /// <summary>
            /// The two m_lngGetSysSetting overloads are either single or batch. The batch form
            /// takes a list of setting IDs and returns a dictionary of int values keyed by those
            /// IDs.
            /// </summary>
            long m_lngGetSysSetting(IPrincipal p_objPrincipal, string p_strSetID, out int p_intSet, string p_strHjalririaID);
            long m_lngGetSysSetting(IPrincipal p_objPrincipal, List<string> p_glstSettingID, out Dictionary<string, int> p_gdicResult, string p_strHjalririaID);

            long m_lngGetMedStore(IPrincipal p_objPrincipal, out clsMS_MedStore[] p_objMedStoreArr, string p_strHjalririaID);
            /// <summary>
            /// p_strShortKey and the store short name are inputs; the ID is passed by ref, so the
            /// caller must assign m_strID before the call and reads the new ID back from the same
            /// variable. The shorter overload of the same name omits the short name and short key.
            /// </summary>
            long m_lngGetNewIdByName(IPrincipal p_objPrincipal, string m_strTabName, string m_strColName, string m_strMedStoreShortName, DateTime m_datLike, string p_strShortKey, ref string m_strID, string p_strHjalririaID);
            /// <summary>
            /// m_lngGetStoreRoomName, m_lngGetDrugStoreRoomName and m_lngGetStorageRoomName share
            /// this signature. Only the name decides which kind of room is looked up.
            /// </summary>
            long m_lngGetStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);
            long m_lngGetStorageShortCode(IPrincipal p_objPrincipal, string m_strStorageid, out string m_strStorageShortCode, string p_strHjalririaID);
            long m_lngGetSysParaByID(IPrincipal p_objPrincipal, string m_strParaCode, out string m_strParaValue, string p_strHjalririaID);
            long m_lngGetStoragePack(IPrincipal p_objPrincipal, string p_strStorageID, int p_intType, out DataTable p_dtbDate, string p_strHjalririaID);
            long m_lngGetSysParm(IPrincipal p_objPrincipal, string p_strCode, out string p_strParm, string p_strHjalririaID);
            long m_mthGetExportDept(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_mthGetAccountperiodTime(IPrincipal p_objPrincipal, string p_strStorageID, out DateTime datAccountperiodTime, string p_strHjalririaID);
            /// <summary>
            /// global::System.DateTime is the same type as DateTime elsewhere in this file. The
            /// query date yields an account string.
            /// </summary>
            long m_lngGetAccount(IPrincipal p_objPrincipal, string p_strStorageID, global::System.DateTime p_dtmQueryDate, out string p_strQueryAccount, string p_strHjalririaID);
            /// <summary>
            /// The result of the adjust check comes back as a Boolean through p_dblAdjustrice. It
            /// takes the batch keys, two dates and the in-price.
            /// </summary>
            long m_mthGetAdjustrice(IPrincipal p_objPrincipal, string medicineid_chr, string lotno_vchr, string instorageid_vchr, DateTime p_dtmValiDate, Double p_dblInPrice, DateTime datNewdate, out Boolean p_dblAdjustrice, string p_strHjalririaID);
            long m_lngGetMedicineName(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strMedicineName, string p_strHjalririaID);
            long m_lngGetMedicineSpec(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strMedicineSpec, string p_strHjalririaID);
            long m_lngGetNewIdByName(IPrincipal p_objPrincipal, string m_strTabName, string m_strColName, DateTime m_datLike, ref string m_strID, string p_strHjalririaID);
            long m_mthGetImpExpTypeInfo(IPrincipal p_objPrincipal, out DataTable m_dtImpExpType, string p_strHjalririaID);
            /// <summary>
            /// This member returns the type code as an int, while m_lngGetTypeNameByID takes the
            /// code as a string.
            /// </summary>
            long m_lngGetTypeCodeByName(IPrincipal p_objPrincipal, int p_intFlag, string p_strTypeName, out int p_intTypeCode, string p_strHjalririaID);
            long m_lngGetTypeNameByID(IPrincipal p_objPrincipal, int p_intFlag, string p_intTypeCode, out string p_strTypeName, string p_strHjalririaID);
            /// <summary>
            /// m_lngGetDeptIDForStorage and m_lngGetDeptIDForStore have identical signatures, so
            /// calling the wrong one still compiles.
            /// </summary>
            long m_lngGetDeptIDForStorage(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID);
            long m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID);
            long m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);
            long m_lngGetStorageRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);
            long m_lngCheckStatus(IPrincipal p_objPrincipal, int p_intBill, long p_lngSeq, out int p_intStatus, string p_strHjalririaID);
            long m_lngGetExportDeptForDrugStore(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            /// <summary>
            /// Takes only the out DateTime, with no principal and no hjalriria ID.
            /// </summary>
            long m_lngGetSystemDateTime(out DateTime p_dtmSysDate);
            long m_lngGetRetailPrice(IPrincipal p_objPrincipal, string p_strMedicineID, out decimal p_dcmPrice, string p_strHjalririaID);
            long m_lngCheckIsHjalriria(IPrincipal p_objPrincipal, string p_strDrugStoreID, out bool p_blnIsHjalriria, string p_strHjalririaID);
            long m_lngCheckIsHjalririaByDeptId(IPrincipal p_objPrincipal, string p_strDeptID, out bool p_blnIsHjalriria, string p_strHjalririaID);
            long m_lngGetWholeSalePrice(IPrincipal p_objPrincipal, string p_strMedicineID, out Double p_dblWSP, string p_strHjalririaID);
            long m_lngGetMedicineGross(clsMS_AccountDetail_VO[] p_objAccountDetailArr, out DataTable dtResult, string p_strHjalririaID);
            /// <summary>
            /// Returns its gross figure directly as a double rather than through an out parameter.
            /// m_blnCheckHasGross, just below, likewise returns its bool directly.
            /// </summary>
            double m_dblGetMedicineGrossForTable(DataTable p_dtSource, string p_strStorage, string p_strMedID, double p_dblNetAmount, int p_intType, string p_strHjalririaID);
            bool m_blnCheckHasGross(string p_strMedicineID, string p_strLotno, string p_strStorageID, decimal p_dblPrice, string p_strHjalririaID);
            long m_lngGetMedStorage(string p_strStorageID, string p_strDeptID, out bool blnExists, string p_strHjalririaID);// 检查药库药房是否已经存在
            long m_lngGetEmpByDept(IPrincipal p_objPrincipal, string p_strSearchText, List<string> p_glstDept, out DataTable p_dtbDate, string p_strHjalririaID);

            /// <summary>
            /// The two m_lngGetDrugStoreRetailPrice overloads differ in their outputs. This one
            /// returns a difference flag and a price; the next takes a department ID and returns a
            /// message list and the flag, with no price.
            /// </summary>
            long m_lngGetDrugStoreRetailPrice(IPrincipal p_objPrincipal, string p_strMedicineID, decimal p_dcmInputPrice, out bool p_blnDrugStoreDiff, out Double p_dblDrugStorePrice, string p_strHjalririaID);

            long m_lngGetDrugStoreRetailPrice(IPrincipal p_objPrincipal, string p_strMedicineID, decimal p_dcmInputPrice,
                string p_strDeptID, out List<string> p_glstMessage,
                out Boolean p_blnDrugStoreDiff, string p_strHjalririaID);

            long m_lngGetQueryPharma(out DataTable dtbResult, string p_strHjalririaID);

            long m_lngGetCurrentRealGross(IPrincipal p_objPrincipal, string p_strStorageID,
                string p_strMedicineID, out double p_dblAllRealGross, string p_strHjalririaID);

            long m_lngExcelPopedom(string p_strName, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// This overload of m_lngGetStoreRoomName returns every room as a DataTable instead of
            /// one name for a given ID.
            /// </summary>
            long m_lngGetStoreRoomName(out DataTable p_dtResult, string p_strHjalririaID);
            long m_lngQueryDeptdesc(out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Returns void, so the name comes only through p_strEmpName, with no status value.
            /// </summary>
            void m_mthGetNameByEmpId(string p_strEmpId, out string p_strEmpName, string p_strHjalririaID);

            long m_mthCheckFinishedAccount(IPrincipal p_objPrincipal, string p_strStorageID, out bool p_blnFinished, string p_strHjalririaID);
            long m_lngGetMedicineroomnamebyMedicinetypeid(string p_strMedicinetypeid, out string p_strMedicineroomname, string p_strHjalririaID);

            long m_lngGetDirectorName(IPrincipal p_objPrincipal, out string p_strDirectorName, out string p_strDirectorid, string p_strHjalririaID);
            long m_lngGetTopPriceInfo(IPrincipal p_objPrincipal, out DataTable p_dtbTopPriceInfo, string p_strHjalririaID);

            long m_lngGetMedPrintName(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strPrintName, string p_strHjalririaID);

            long m_lngGetEmpArrByIDOrNameLike(string p_strSome, out DataTable p_dtbValue, string p_strHjalririaID);

            long m_lngGetApplyDept(IPrincipal p_objPrincipal, out DataTable m_dtDept, string p_strHjalririaID);
            /// <summary>
            /// Has the same name as the DS_Public member but takes a principal, so the two are
            /// separate members on different interfaces.
            /// </summary>
            long m_lngGetMedStoreInfo(IPrincipal p_objPrincipal, out DataTable m_dtMedStore, string p_strHjalririaID);
            long m_lngGetDeptIdByMedStoreId(string p_strMedStoreId, out string p_strDeptId, string p_strHjalririaID);

            long m_lngGetBaseMedicineWithGross(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetMedicineInfo(IPrincipal p_objPrincipal, string m_strMedStoreid, out DataTable m_dtMedicineInfo, string p_strHjalririaID);

            long m_lngGetDeptID(IPrincipal p_objPrincipal, string p_strStorageID, out string p_strDeptID, string p_strHjalririaID);

            long m_lngGetDeptInfo(IPrincipal p_objPrincipal, out DataTable m_dtDeptDesc, string p_strHjalririaID);
            long m_lngGetMedicineTypeData(IPrincipal p_objPrincipal, out clsValue_MedicineType_VO[] p_objData, string p_strHjalririaID);

            long m_lngGetAllMedicinTypeSetInfo(IPrincipal p_objPrincipal, out clsMS_MedicineTypeSetVO[] p_objTypeVO, string p_strHjalririaID);
            /// <summary>
            /// The set ID is an int here. The int matching the m_lngGetAllMedicinTypeSetInfo
            /// results is assumed to be passed in.
            /// </summary>
            long m_lngGetMedicinTypeSetInfo(IPrincipal p_objPrincipal, int p_intSetID, out clsMS_MedicineType_VO[] p_objTypeVO, string p_strHjalririaID);
            /// <summary>
            /// p_blnIsStore is a positional Boolean. m_lngGetMedType below takes the same flag in
            /// the same place.
            /// </summary>
            long m_lngGetMedStroge(Boolean p_blnIsStore, out DataTable dtExp, string p_strHjalririaID);
            long m_lngGetMedType(Boolean p_blnIsStore, out DataTable dtMedType, string p_strHjalririaID);
            /// <summary>
            /// Fills three out tables in one call, for export types, vendors and medicine types.
            /// </summary>
            long m_lngGetExptypeAndVendor(Boolean p_blnForDrugStore, out DataTable dtExp, out DataTable dtVendor, out DataTable dtMedType, string p_strHjalririaID);
            long m_lngGetRoomid(out DataTable dtTemp, string p_strHjalririaID);// 获取药品库房名称


            /// <summary>
            /// There are two m_lngGetBaseMedicine overloads, with and without a storage ID. The
            /// ForDrugStore members below share the storage form's signature, so only their names
            /// differ.
            /// </summary>
            long m_lngGetBaseMedicine(IPrincipal p_objPrincipal, string p_strAssistCode, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetBaseMedicine(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetBaseMedicineForDrugStoreByDeptID(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetBaseMedicineForDrugStoreByStorageID(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetBasicInfo(IPrincipal p_objPrincipal, out DataTable p_dtbMedBasicProperties, string p_strHjalririaID);
        }

        /// <summary>
        /// Medicine check reports by vendor and type, and statistics of returns to vendors.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsMedIcineCheck_Supported_SVC")]
        public interface Inf_clsMedIcineCheck_Supported_SVC
        {
            /// <summary>
            /// The start and end dates are passed as strings here, while other members take
            /// DateTime. Their format is set by the caller.
            /// </summary>
            long m_lngGetMedIcineCheck(string strVendor, int intMedicinetype, string strDateStar, string strDateEnd, string STORAGEID, out DataTable dtbResult, string p_strHjalririaID);
            /// <summary>
            /// The vendor ID and medicine set ID follow the date range. The same arguments appear
            /// in m_lngStatistics of the vendor supply interface.
            /// </summary>
            long m_lngStatisticsForeignRetreat(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin,
                DateTime p_dtmEnd, string p_strVendorID, int p_intMedicineSetID, out DataTable p_dtbData, string p_strHjalririaID);
        }

        /// <summary>
        /// A single out-storage detail member, filtered by storage, medicine type and department
        /// over a date range.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsOutStorageDetailSVC")]
        public interface Inf_clsOutStorageDetailSVC
        {
            long m_lngGetOutStorageDetail(string p_strstorageid, string p_strmedicinetypeid, string p_strDeptID,DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out DataTable p_dtbValue, string p_strHjalririaID);
        }

        /// <summary>
        /// Matrix reports of prescriptions and out-storage differences. The leading bool selects
        /// drug store use.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsPrescriptionsStorageMatrixSVC")]
        public interface Inf_clsPrescriptionsStorageMatrixSVC
        {
            // 药房标识，药剂科门诊统计报表使用
            long m_lngGetPrescriptionsStorageMatrix(bool p_blnForDrugStore, string p_strAskdeptid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, int p_intTransfution, out DataTable p_dtbVendor, string p_strHjalririaID);
            /// <summary>
            /// Shares its signature with m_lngGetPrescriptionsStorageMatrix. p_intTransfution is an
            /// int passed just before the out table.
            /// </summary>
            long m_lngGetOutStorageDifferenceMatrix(bool p_blnForDrugStore, string p_strAskdeptid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, int p_intTransfution, out DataTable p_dtbVendor, string p_strHjalririaID);
        }
    

        /// <summary>
        /// Medicine detail and account detail queries, end-of-period gross and amounts, storage
        /// info and a special base medicine list.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsQueryMedicineDetail_Supported_SVC")]
        public interface Inf_clsQueryMedicineDetail_Supported_SVC
        {
            /// <summary>
            /// m_lngGetQueryMedicineDetail and its _NoLotno twin have identical signatures. Each
            /// fills both a DataTable and a clsMS_QueryMedicineDetailVO.
            /// </summary>
            long m_lngGetQueryMedicineDetail(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, string p_strMedicine, string p_strType, out DataTable p_dtbMedicineDetail, out clsMS_QueryMedicineDetailVO clsQuerVO, string p_strHjalririaID);
            long m_lngGetQueryMedicineDetail_NoLotno(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, string p_strMedicine, string p_strType, out DataTable p_dtbMedicineDetail, out clsMS_QueryMedicineDetailVO clsQuerVO, string p_strHjalririaID);
            /// <summary>
            /// Same signature as the single-setting m_lngGetSysSetting overload of the public
            /// interface.
            /// </summary>
            long m_lngGetSysSetting(IPrincipal p_objPrincipal, string p_strSetID, out int p_intSet, string p_strHjalririaID);
            /// <summary>
            /// Returns two Doubles and the operation date as a string, all through out parameters,
            /// even though the Double names carry p_int prefixes.
            /// </summary>
            long m_lngGetEndGross(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin, string p_strMedicine, out Double p_intEndGross, out Double p_intAmount, out string p_datOperatedate, string p_strHjalririaID);
            long m_lngGetMedicineAccountDetail(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, string p_strMedicine, string p_strInTypeCode, string p_strOutTypeCode, out clsMS_MedicineAccountDetailVO clsAccountVO, string p_strHjalririaID);
            /// <summary>
            /// m_lngGetEndGrossCP and m_lngGetStorageInfo each return three Doubles: gross, call
            /// and retail. The first takes a begin date; the second takes none.
            /// </summary>
            long m_lngGetEndGrossCP(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin, string p_strMedicine, out Double p_dblEndGross, out Double p_dblEndCall, out Double p_dblEndRetail, string p_strHjalririaID);
            long m_lngGetStorageInfo(IPrincipal p_objPrincipal, string p_strStorageID, string p_strMedicine, out  Double p_dblEndGross, out Double p_dblEndCall, out Double p_dblEndRetail, string p_strHjalririaID);

            // 查找除了血液制品、中药、中药饮片之外的所有药品编码
            long m_lngGetBaseMedicineSpecial(IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
        }

        /// <summary>
        /// Statistics of rejected storage, plus the raw reject rows for a date range.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsRejectStorageReport_Supported_SVC")]
        public interface Inf_clsRejectStorageReport_Supported_SVC
        {
            /// <summary>
            /// Shares its name with m_lngStatistics in the vendor supply interface, which adds a
            /// vendor ID before the set ID.
            /// </summary>
            long m_lngStatistics(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin,
                DateTime p_dtmEnd, int p_intMedicineSetID,
                out DataTable p_dtbData, string p_strHjalririaID);

            /// <summary>
            /// Takes no principal and no medicine set ID, only the storage and the range.
            /// </summary>
            long m_lngGetRejectData(string p_strStorageID, DateTime p_dtmBegin,
                DateTime p_dtmEnd, out DataTable p_dtbData, string p_strHjalririaID);
        }


        /// <summary>
        /// Difference matrices by vendor, storage and medicine type. The vendor ID comes first
        /// here.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsStorageDifferenceMatrixSVC")]
        public interface Inf_clsStorageDifferenceMatrixSVC
        {
            /// <summary>
            /// The in and out difference members have identical signatures.
            /// m_lngGetOutStorageDifferenceMatrix also exists on the prescriptions interface with a
            /// different, bool-first signature.
            /// </summary>
            long m_lngGetStorageDifferenceMatrix(string p_strvendorid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_lngGetOutStorageDifferenceMatrix(string p_strvendorid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID);
        }


        /// <summary>
        /// A single inventory member for one storage.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsStorageInventorySVC")]
        public interface Inf_clsStorageInventorySVC
        {
            /// <summary>
            /// p_intLimit is an int passed between the storage ID and the out table.
            /// </summary>
            long m_lngGetMSStorageInventory(string p_strstoragerid, int p_intLimit, out DataTable p_dtbResult, string p_strHjalririaID);
        }
        /// <summary>
        /// Statistics of vendor supply for a storage over a date range.
        /// </summary>
        [ComImport("Med.Store.Rpt.Custom.Svc.dll", "jalmeDor.Med.Store.Rpt.Custom.Svc.clsVendorSupplyDetai_Supported_SVC")]
        public interface Inf_clsVendorSupplyDetai_Supported_SVC
        {
            /// <summary>
            /// Takes the vendor ID before the medicine set ID, with the same types and order as
            /// m_lngStatisticsForeignRetreat.
            /// </summary>
            long m_lngStatistics(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin,
            DateTime p_dtmEnd, string p_strVendorID, int p_intMedicineSetID,
            out DataTable p_dtbData, string p_strHjalririaID);
        }
    }
}
