/*
 * Declares the client-side contracts for a set of pharmacy and medicine-store report services.
 * Each nested interface carries an attribute that names an assembly file and a full type name, and
 * lists the methods a caller can invoke on that type. Most methods take an IPrincipal first,
 * return a long and pass their results back through out parameters, with a hjalriria ID string as
 * the last argument. No method bodies exist here, so callers rely only on these signatures for
 * parameter order and types. Four value-object names are bound by using aliases, and an alias is
 * found before same-named types from imported namespaces.
 */
using System;
using System.Data;
using System.Collections.Generic;
using jalmeDor.Med.ValueObject;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using clsMS_TotalAccountVO = com.obsania.jalmeDor.ValueObject.clsMS_TotalAccountVO;
using clsMS_AccountPeriodVO = com.obsania.jalmeDor.ValueObject.clsMS_AccountPeriodVO;
using clsMS_Account = com.obsania.jalmeDor.ValueObject.clsMS_Account;
using clsDS_AccountPeriodVO = com.obsania.jalmeDor.ValueObject.clsDS_AccountPeriodVO;
namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Serves only as a container for the nested interfaces and has no fields or methods. With no
    /// access modifier it is internal, so the public interfaces nested in it can't be reached from
    /// outside this assembly.
    /// </summary>
    class Inf_Med_Store_Rpt_Pharmacy_Svc
    {
        /// <summary>
        /// Does nothing, and instances hold no state.
        /// </summary>
        public Inf_Med_Store_Rpt_Pharmacy_Svc()
        {
        }
        //
        // 方法的摘要信息: Med.Store.Rpt.Pharmacy.Svc.dll 中 jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsAccountPeriod_Supported_SVC 类的摘要信息
        //
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsAccountPeriod_Supported_SVC")]
        public interface Inf_clsAccountPeriod_Supported_SVC
        {
            /// <summary>
            /// The attribute above pairs this interface with an assembly file name and a full type
            /// name, both given as plain strings. A rename on either side is therefore not caught
            /// by the compiler. Nearly every member returns a long and hands its data back through
            /// out parameters, with the hjalriria ID as the last argument.
            /// </summary>
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, long p_lngMainSEQ, out clsMS_AccountPeriodVO p_objAccPeVO, string p_strHjalririaID);
            /// <summary>
            /// Overload resolution picks this one over the first overload when the second argument
            /// is a string rather than a long, and over the array overload when the out variable is
            /// declared as DataTable.
            /// </summary>
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbAccountData, string p_strHjalririaID);
            /// <summary>
            /// Differs from the storage-ID overload only in its name suffix and in taking a
            /// drug-store ID. It is a separate method, not an overload.
            /// </summary>
            long m_lngGetAccountPeriod_DS(IPrincipal p_objPrincipal, string m_strDrugStoreid, out DataTable p_dtbAccountData, string p_strHjalririaID);
            /// <summary>
            /// Shares its parameter list with the DataTable overload above except for the out type,
            /// so declaring the out variable as clsMS_AccountPeriodVO[] is the only thing that
            /// selects this one.
            /// </summary>
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, string p_strStorageID, out clsMS_AccountPeriodVO[] p_objAccountData, string p_strHjalririaID);
            /// <summary>
            /// Gives back the latest account ID as a string through an out parameter. A C# out
            /// parameter is assigned on every normal return, so the caller needs no initial value.
            /// </summary>
            long m_lngGetLatestAccountID(IPrincipal p_objPrincipal, string p_strStorageID, out string p_strID, string p_strHjalririaID);
            /// <summary>
            /// This overload and the next have the same inputs and differ only in the out type. The
            /// caller picks one by declaring a clsMS_Account or a DataTable variable.
            /// </summary>
            long m_lngGetAccout(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, out clsMS_Account p_objRecord, string p_strHjalririaID);
            long m_lngGetAccout(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, out DataTable p_objDtb, string p_strHjalririaID);
            /// <summary>
            /// Takes a begin/end date range and a storage ID, and returns two outputs: one account
            /// record and an array of long SEQ values. The declaration does not fix that array's
            /// length.
            /// </summary>
            long m_lngGenarateAccount(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, out clsMS_Account p_objAccount, out long[] p_lngSEQArr, string p_strHjalririaID);
            /// <summary>
            /// Takes neither a principal nor a hjalriria ID, and returns the string itself rather
            /// than a status value.
            /// </summary>
            string m_strGetProcessType(string p_strChitty);
            /// <summary>
            /// Returns two separate arrays, chitty IDs as strings and series IDs as longs. Nothing
            /// in the signature ties their lengths together.
            /// </summary>
            long m_lngCheckHasUnConfirmAccount(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, out string[] p_strChittyIDArr, out long[] p_intSeriesIDArr, string p_strHjalririaID);
            /// <summary>
            /// Reports through a bool out parameter, with the end date, account ID and storage ID
            /// as inputs. Note the account ID comes before the storage ID here, while
            /// m_lngGetAccout takes storage first.
            /// </summary>
            long m_lngCheckCanCancelAccount(IPrincipal p_objPrincipal, DateTime p_dtmEndDate, string p_strAcccountID, string p_strStorageID, out bool p_blnCanCancel, string p_strHjalririaID);
            /// <summary>
            /// Hands back a hint text string, not a flag, for the given date range and storage.
            /// </summary>
            long m_lngCheckHasUnCommitRecord(IPrincipal p_objPrincipal, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, string p_strStorageID, out string p_strHintText, string p_strHjalririaID);
            /// <summary>
            /// The long SEQ this outputs has the same type as the p_lngEndFirstSEQ and p_lngSEQ
            /// inputs taken by the Divide and _ET methods below. Nothing in these declarations
            /// requires passing it on.
            /// </summary>
            long m_lngGetEndAccountFirstSEQ(IPrincipal p_objPrincipal, string p_strAccountID, string p_strStorageID, out long p_lngSEQ, string p_strHjalririaID);
            /// <summary>
            /// Returns a single clsMS_TotalAccountVO for one account. The Divide variants below
            /// return arrays.
            /// </summary>
            long m_lngGetTotalAccount(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, out clsMS_TotalAccountVO p_objAccount, string p_strHjalririaID);
            /// <summary>
            /// Takes a current and a last account ID plus a report-type string, and outputs an
            /// array of totals.
            /// </summary>
            long m_lngGetTotalAccount_Divide(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin, DateTime p_dtmEnd, long p_lngEndFirstSEQ, string p_strAccountID, string p_strLastAccountID, string p_strRptType, out clsMS_TotalAccountVO[] p_objAccount, string p_strHjalririaID);
            /// <summary>
            /// Matches the Divide signature without the report-type string. Positional calls must
            /// drop that argument and keep the rest in order.
            /// </summary>
            long m_lngGetTotalAccount_DivideNoAcc(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin, DateTime p_dtmEnd, long p_lngEndFirstSEQ, string p_strAccountID, string p_strLastAccountID, out clsMS_TotalAccountVO[] p_objAccount, string p_strHjalririaID);
            /// <summary>
            /// This overload takes no principal and no storage ID, only the hjalriria ID.
            /// </summary>
            long m_lngGetAccountPeriod(out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Needs no principal, and its account ID comes before the store ID.
            /// </summary>
            long m_lngQueryAccountMonth(string p_strAccountId, string p_strStoreId, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Uses the same range, SEQ and two-account-ID inputs as the Divide methods. Its output
            /// is a single m_clsMS_Account_Report rather than total-account VOs.
            /// </summary>
            long m_lngGetTotalAccountReport_ET(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, long p_lngSEQ, string p_strAccountID, string p_strLastAccountID, out m_clsMS_Account_Report p_accountVO, string p_strHjalririaID);
            /// <summary>
            /// Takes a drug-store ID then an account ID, the reverse of the storage-then-account
            /// order used by m_lngGetAccout.
            /// </summary>
            long m_lngMedicineAccountStatistics(string p_strDrugStoreId, string p_strAccountId, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Fills two result tables from a single call. The bool flag and medicine string are
            /// passed together, so their meaning depends on each other.
            /// </summary>
            long m_lngQueryPutMedicineDetail(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId, bool p_blnIsCode, string p_strMedicine, out DataTable p_dtResult1, out DataTable p_dtResult2, string p_strHjalririaID);
            /// <summary>
            /// Has the same parameter list as m_lngQueryPutMedicineDetail, so swapping one name for
            /// the other still compiles.
            /// </summary>
            long m_lngQuerySendMedicineDetail(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId, bool p_blnIsCode, string p_strMedicine, out DataTable p_dtResult1, out DataTable p_dtResult2, string p_strHjalririaID);

        }//end interface Inf_clsAccountPeriod_Supported_SVC
        //
        // 方法的摘要信息: Med.Store.Rpt.Pharmacy.Svc.dll 中 jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsAllYearReport_Supported_SVC 类的摘要信息
        //
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsAllYearReport_Supported_SVC")]
        public interface Inf_clsAllYearReport_Supported_SVC
        {
            /// <summary>
            /// The year is passed as a string, not a number or a DateTime. Any expected format lies
            /// outside this declaration.
            /// </summary>
            long m_lngGetMSAllYearReport(IPrincipal p_objPrincipal, string p_strStorageID, string p_strYear, string p_strMedicineID, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// Three bools sit in different positions among the arguments. With positional calls,
            /// mixing them up still compiles, so named arguments make calls easier to check.
            /// </summary>
            long m_lngGetNotEnoughReport(IPrincipal p_objPrincipal, string p_strDeptID, bool p_blnIsHjalriria, bool p_blnCombine, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strMedicineID, bool p_blnTotal, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// The same signature appears in Inf_clsPutMedStatictistByNurseUnit_SupportedSVC, but
            /// each interface is paired with a different type name.
            /// </summary>
            long m_lngGetNurserUnitInfomation(IPrincipal p_objPrincipal, string m_strEmpid, out DataTable m_dtReuslt, string p_strHjalririaID);
            /// <summary>
            /// Besides the IPrincipal and dates, this takes a nurse-unit string and a medicine ID.
            /// The outpatient and emergency variants below drop those along with the bool.
            /// </summary>
            long m_lngGetTransfusionTotalReport(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugStoreDeptID, string p_strMedicineID, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strNurseUnit, out DataTable p_dtbReport, string p_strHjalririaID);
            /// <summary>
            /// Shares its exact signature with m_lngGetTransfusionTotalReportForEmergency, so only
            /// the method name separates the two reports.
            /// </summary>
            long m_lngGetTransfusionTotalReportForOutPatient(IPrincipal p_objPrincipal, string p_strDrugStoreDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtbReport, string p_strHjalririaID);
            long m_lngGetTransfusionTotalReportForEmergency(IPrincipal p_objPrincipal, string p_strDrugStoreDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtbReport, string p_strHjalririaID);
            /// <summary>
            /// Takes a List of series ID strings and no principal.
            /// </summary>
            long m_lngGetAskDataForGenerate(List<string> lstSeriesid, bool p_blnIsHjalriria, out DataTable dtGenerate, string p_strHjalririaID);

        }//end interface Inf_clsAllYearReport_Supported_SVC
        //
        // 方法的摘要信息: Med.Store.Rpt.Pharmacy.Svc.dll 中 jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsClinicReport_Supported_SVC 类的摘要信息
        //
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsClinicReport_Supported_SVC")]
        public interface Inf_clsClinicReport_Supported_SVC
        {
            /// <summary>
            /// Lists medicine names with only the hjalriria ID as input.
            /// </summary>
            long m_lngGetMedicineName(out DataTable m_dtbReport, string p_strHjalririaID);
            /// <summary>
            /// Takes a medicine-name ID and returns a table, with no principal.
            /// </summary>
            long m_lngGetTreatEmp(string strMedNameid, out DataTable m_objResult, string p_strHjalririaID);
            /// <summary>
            /// Unlike the other members of this interface, this one takes an IPrincipal, along with
            /// a drug-store ID, an employee ID and a date range.
            /// </summary>
            long m_lngGetDispenseReport(IPrincipal p_objPrincipal, string p_strDrugStoreID, string p_strEmpID, DateTime p_datBegin, DateTime p_datEnd, out DataTable m_dtResult, string p_strHjalririaID);
            /// <summary>
            /// The date range comes first here, ahead of the medicine and employee IDs.
            /// </summary>
            long m_lngSelectTreatRecipe(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strMedId, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);

        }//end interface Inf_clsClinicReport_Supported_SVC
        /// <summary>
        /// This interface is paired with clsConsumptionStatisticsSurgery_SVC. Two of its members
        /// repeat signatures found in Inf_clsInOutStorageStatistics_SVC.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsConsumptionStatisticsSurgery_SVC")]
        public interface Inf_clsConsumptionStatisticsSurgery_SVC
        {
            long m_lngGetConsumptionStatisticsSurgery(string p_strDrougsid, DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// Returns a status and also a separate out long p_lngResult. The query type is a free
            /// string, and Inf_clsReportOutStorageBill_Supported_SVC declares an identical method.
            /// </summary>
            long m_lngDrugDetailQuery(string strStorageId, DateTime dtBeginTimes, DateTime dtEndTimes, string strQueryType, out DataTable dtResult, out long p_lngResult, string p_strHjalririaID);
            /// <summary>
            /// Identical in signature to the member of the same name in
            /// Inf_clsInOutStorageStatistics_SVC.
            /// </summary>
            long m_lngGetExceptionMedicineReport(string p_strDrugstoreid, bool p_blnIsHjalriria, out DataTable p_dtbResult, string p_strHjalririaID);
            long m_lngGetWorkReportForCP(DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// The out-store type is a plain string passed after the drug store.
            /// </summary>
            long m_lngOutStorageStatistics_DrugStore(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStore, string p_strOutStoreType, out DataTable p_dtResult, string p_strHjalririaID);

        }//end interface Inf_clsConsumptionStatisticsSurgery_SVC
        /// <summary>
        /// Its last two members repeat the signatures of the last two in the surgery consumption
        /// interface, paired with a different type name.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsInOutStorageStatistics_SVC")]
        public interface Inf_clsInOutStorageStatistics_SVC
        {
            /// <summary>
            /// This method and m_lngGetStatisticsOutDate share one signature, so the method name
            /// alone picks the report.
            /// </summary>
            long m_lngGetStatisticsDate(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strDrugstoreid, out DataTable p_dtbData, string p_strHjalririaID);
            long m_lngGetStatisticsOutDate(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strDrugstoreid, out DataTable p_dtbData, string p_strHjalririaID);
            long m_lngGetExceptionMedicineReport(string p_strDrugstoreid, bool p_blnIsHjalriria, out DataTable p_dtbResult, string p_strHjalririaID);
            long m_lngGetWorkReportForCP(DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        }//end interface Inf_clsInOutStorageStatistics_SVC
        /// <summary>
        /// Groups medicine lookups keyed by an assist code and storage, plus checks on initial and
        /// account-period state.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsInventoryRecord_Supported_SVC")]
        public interface Inf_clsInventoryRecord_Supported_SVC
        {
            /// <summary>
            /// Overloaded by whether a storage ID follows the assist code. Adding or leaving out
            /// that string changes which method runs.
            /// </summary>
            long m_lngGetBaseMedicine(IPrincipal p_objPrincipal, string p_strAssistCode, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetBaseMedicine(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            /// <summary>
            /// Inf_clsMS_Public_Supported_SVC also declares a method with this exact signature.
            /// </summary>
            long m_lngGetBaseMedicineWithGross(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            /// <summary>
            /// Has the same parameters as m_lngGetBaseMedicineWithGross, so only the name sets
            /// which rows come back.
            /// </summary>
            long m_lngGetBaseMedicineNotZero(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            /// <summary>
            /// Shares its parameter list with the ByStorageID variant below.
            /// </summary>
            long m_lngGetBaseMedicineForDrugStoreByDeptID(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetBaseMedicineForDrugStoreByStorageID(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetMedicineDetail(IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            /// <summary>
            /// Gives back an initial ID string, not a bool, through its out parameter.
            /// </summary>
            long m_lngCheckExistsInitialID(IPrincipal p_objPrincipal, string p_strStorageID, out string p_strInitialID, string p_strHjalririaID);
            /// <summary>
            /// Reports through an out bool whether the storage has an account period.
            /// </summary>
            long m_lngCheckHasAccount(IPrincipal p_objPrincipal, string p_strStorageID, out bool p_blnHasAccountPeriod, string p_strHjalririaID);
            /// <summary>
            /// A bool chooses between two cases, and no principal is taken.
            /// </summary>
            long m_lngGetMedType(bool p_blnIsStore, out DataTable dtMedType, string p_strHjalririaID);
            /// <summary>
            /// One call fills three tables: exp types, vendors and medicine types.
            /// </summary>
            long m_lngGetExptypeAndVendor(bool p_blnForDrugStore, out DataTable dtExp, out DataTable dtVendor, out DataTable dtMedType, string p_strHjalririaID);
            /// <summary>
            /// Has the same bool-then-out-table shape as m_lngGetMedType.
            /// </summary>
            long m_lngGetMedStroge(bool p_blnIsStore, out DataTable dtExp, string p_strHjalririaID);

        }//end interface Inf_clsInventoryRecord_Supported_SVC
        /// <summary>
        /// A single-method interface paired with clsLackMedicineReportSVC.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsLackMedicineReportSVC")]
        public interface Inf_clsLackMedicineReportSVC
        {
            /// <summary>
            /// Takes only a med-store ID and returns one table.
            /// </summary>
            long m_lngGetLackMedicineReport(string p_strmedstoreid, out DataTable p_dtbResult, string p_strHjalririaID);

        }//end interface Inf_clsLackMedicineReportSVC
        //
        // 方法的摘要信息: Med.Store.Rpt.Pharmacy.Svc.dll 中 jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsMS_Public_Supported_SVC 类的摘要信息
        //
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsMS_Public_Supported_SVC")]
        public interface Inf_clsMS_Public_Supported_SVC
        {
            /// <summary>
            /// The two sequence members take a principal but no hjalriria ID.
            /// </summary>
            long m_lngGetSequence(IPrincipal p_objPrincipal, string p_strSEQName, out long p_lngSEQ);
            /// <summary>
            /// Takes a count as an int and outputs a long array. The declaration does not promise
            /// the array's length.
            /// </summary>
            long m_lngGetSequenceArr(IPrincipal p_objPrincipal, string p_strSEQName, int p_intNum, out long[] p_lngSEQArr);
            /// <summary>
            /// This method and m_lngGetManufacturer share a signature, down to the out parameter
            /// name, so only the method name differs.
            /// </summary>
            long m_lngGetVendor(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_lngGetManufacturer(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            /// <summary>
            /// Outputs clsMEDICINEPREPTYPE_VO[], while the overload further down outputs
            /// clsMedicinePrepType_VO[]. C# is case-sensitive, so these are two distinct types.
            /// </summary>
            long m_lngGetMedicinePreptype(IPrincipal p_objPrincipal, out clsMEDICINEPREPTYPE_VO[] p_objMPVO, string p_strHjalririaID);
            /// <summary>
            /// Returns an array of medicine-type VOs for one storage.
            /// </summary>
            long m_lngGetStorageMedicineType(IPrincipal p_objPrincipal, string p_strStorageID, out clsMS_MedicineType_VO[] p_objMTVO, string p_strHjalririaID);
            /// <summary>
            /// With a single setting ID this overload gives one int. The next one takes a List of
            /// IDs and fills a string-to-int dictionary.
            /// </summary>
            long m_lngGetSysSetting(IPrincipal p_objPrincipal, string p_strSetID, out int p_intSet, string p_strHjalririaID);
            /// <summary>
            /// Resolved over the single-ID overload when the second argument is a
            /// List&lt;string&gt;.
            /// </summary>
            long m_lngGetSysSetting(IPrincipal p_objPrincipal, List<string> p_glstSettingID, out Dictionary<string, int> p_gdicResult, string p_strHjalririaID);
            /// <summary>
            /// Returns store records as an array rather than a DataTable.
            /// </summary>
            long m_lngGetMedStore(IPrincipal p_objPrincipal, out clsMS_MedStore[] p_objMedStoreArr, string p_strHjalririaID);
            /// <summary>
            /// The ID is passed by ref, so the caller must assign it before the call and may find
            /// it changed afterward. This overload adds a med-store short name and a short key that
            /// the other one lacks.
            /// </summary>
            long m_lngGetNewIdByName(IPrincipal p_objPrincipal, string m_strTabName, string m_strColName, string m_strMedStoreShortName, DateTime m_datLike, string p_strShortKey, ref string m_strID, string p_strHjalririaID);
            /// <summary>
            /// Has the same signature as m_lngGetDrugStoreRoomName and m_lngGetStorageRoomName. A
            /// no-principal overload further down returns a table instead.
            /// </summary>
            long m_lngGetStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);
            long m_lngGetStorageShortCode(IPrincipal p_objPrincipal, string m_strStorageid, out string m_strStorageShortCode, string p_strHjalririaID);
            /// <summary>
            /// Looks up a parameter value by code as a string. m_lngGetSysParm below has the same
            /// shape.
            /// </summary>
            long m_lngGetSysParaByID(IPrincipal p_objPrincipal, string m_strParaCode, out string m_strParaValue, string p_strHjalririaID);
            /// <summary>
            /// An int type sits between the storage ID and the out table.
            /// </summary>
            long m_lngGetStoragePack(IPrincipal p_objPrincipal, string p_strStorageID, int p_intType, out DataTable p_dtbDate, string p_strHjalririaID);
            long m_lngGetSysParm(IPrincipal p_objPrincipal, string p_strCode, out string p_strParm, string p_strHjalririaID);
            /// <summary>
            /// The out table parameter shares its name with the vendor lookups here, but the method
            /// name decides the data.
            /// </summary>
            long m_mthGetExportDept(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_mthGetBillDept(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            /// <summary>
            /// Returns a DateTime through an out parameter, with a long status as the return value.
            /// </summary>
            long m_mthGetAccountperiodTime(IPrincipal p_objPrincipal, string p_strStorageID, out DateTime datAccountperiodTime, string p_strHjalririaID);
            /// <summary>
            /// Maps a query date to an account string for a storage.
            /// </summary>
            long m_lngGetAccount(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmQueryDate, out string p_strQueryAccount, string p_strHjalririaID);
            /// <summary>
            /// Takes medicine, lot and in-storage IDs, two dates and a double price, and outputs a
            /// bool despite the parameter's name.
            /// </summary>
            long m_mthGetAdjustrice(IPrincipal p_objPrincipal, string medicineid_chr, string lotno_vchr, string instorageid_vchr, DateTime p_dtmValiDate, double p_dblInPrice, DateTime datNewdate, out bool p_dblAdjustrice, string p_strHjalririaID);
            long m_lngGetMedicineName(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strMedicineName, string p_strHjalririaID);
            long m_lngGetMedicineSpec(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strMedicineSpec, string p_strHjalririaID);
            /// <summary>
            /// The shorter m_lngGetNewIdByName overload. It has no short name or short key, but
            /// still passes the ID by ref.
            /// </summary>
            long m_lngGetNewIdByName(IPrincipal p_objPrincipal, string m_strTabName, string m_strColName, DateTime m_datLike, ref string m_strID, string p_strHjalririaID);
            long m_mthGetImpExpTypeInfo(IPrincipal p_objPrincipal, out DataTable m_dtImpExpType, string p_strHjalririaID);
            /// <summary>
            /// Its counterpart m_lngGetTypeNameByID takes the type code as a string, while this
            /// method outputs it as an int.
            /// </summary>
            long m_lngGetTypeCodeByName(IPrincipal p_objPrincipal, int p_intFlag, string p_strTypeName, out int p_intTypeCode, string p_strHjalririaID);
            /// <summary>
            /// The code parameter is a string here. An int from m_lngGetTypeCodeByName must be
            /// converted before it is passed back.
            /// </summary>
            long m_lngGetTypeNameByID(IPrincipal p_objPrincipal, int p_intFlag, string p_intTypeCode, out string p_strTypeName, string p_strHjalririaID);
            /// <summary>
            /// The storage ID parameter is typed string, and m_lngGetDeptIDForStore has the same
            /// signature.
            /// </summary>
            long m_lngGetDeptIDForStorage(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID);
            long m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID);
            long m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);
            long m_lngGetStorageRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);
            /// <summary>
            /// An int bill and a long sequence go in, and an int status comes out.
            /// </summary>
            long m_lngCheckStatus(IPrincipal p_objPrincipal, int p_intBill, long p_lngSeq, out int p_intStatus, string p_strHjalririaID);
            long m_lngGetExportDeptForDrugStore(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            /// <summary>
            /// Takes neither a principal nor a hjalriria ID.
            /// </summary>
            long m_lngGetSystemDateTime(out DateTime p_dtmSysDate);
            /// <summary>
            /// Gives the retail price as a decimal, while m_lngGetWholeSalePrice gives a double.
            /// Mixing them takes an explicit cast in C#.
            /// </summary>
            long m_lngGetRetailPrice(IPrincipal p_objPrincipal, string p_strMedicineID, out decimal p_dcmPrice, string p_strHjalririaID);
            /// <summary>
            /// The bool comes back through an out parameter. The ByDeptId variant below takes a
            /// dept ID instead of a drug-store ID.
            /// </summary>
            long m_lngCheckIsHjalriria(IPrincipal p_objPrincipal, string p_strDrugStoreID, out bool p_blnIsHjalriria, string p_strHjalririaID);
            long m_lngMedicineSort(IPrincipal p_objPrincipal, out DataTable p_dtbTemp, string p_strHjalririaID);
            long m_lngCheckIsHjalririaByDeptId(IPrincipal p_objPrincipal, string p_strDeptID, out bool p_blnIsHjalriria, string p_strHjalririaID);
            long m_lngGetWholeSalePrice(IPrincipal p_objPrincipal, string p_strMedicineID, out double p_dblWSP, string p_strHjalririaID);
            /// <summary>
            /// Takes an array of account-detail VOs and no principal, and returns a table.
            /// </summary>
            long m_lngGetMedicineGross(clsMS_AccountDetail_VO[] p_objAccountDetailArr, out DataTable dtResult, string p_strHjalririaID);
            /// <summary>
            /// Returns the double itself rather than a status, and takes no hjalriria ID. There is
            /// no separate value to signal failure.
            /// </summary>
            double m_dblGetMedicineGrossForTable(DataTable p_dtSource, string p_strStorage, string p_strMedID, double p_dblNetAmount, int p_intType);
            /// <summary>
            /// Returns the bool directly, with no status value. The price is typed decimal even
            /// though the parameter name suggests a double.
            /// </summary>
            bool m_blnCheckHasGross(string p_strMedicineID, string p_strLotno, string p_strStorageID, decimal p_dblPrice, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal. Existence is reported through an out bool.
            /// </summary>
            long m_lngGetMedStorage(string p_strStorageID, string p_strDeptID, out bool blnExists, string p_strHjalririaID);
            /// <summary>
            /// Filters employees by search text and a List of dept IDs.
            /// </summary>
            long m_lngGetEmpByDept(IPrincipal p_objPrincipal, string p_strSearchText, List<string> p_glstDept, out DataTable p_dtbDate, string p_strHjalririaID);
            /// <summary>
            /// Takes an input price as a decimal and outputs a double price plus a bool.
            /// </summary>
            long m_lngGetDrugStoreRetailPrice(IPrincipal p_objPrincipal, string p_strMedicineID, decimal p_dcmInputPrice, out bool p_blnDrugStoreDiff, out double p_dblDrugStorePrice, string p_strHjalririaID);
            /// <summary>
            /// Adds a dept ID and outputs a List of message strings instead of a price. Overload
            /// resolution picks it from the string argument after the decimal.
            /// </summary>
            long m_lngGetDrugStoreRetailPrice(IPrincipal p_objPrincipal, string p_strMedicineID, decimal p_dcmInputPrice, string p_strDeptID, out List<string> p_glstMessage, out bool p_blnDrugStoreDiff, string p_strHjalririaID);
            long m_lngGetQueryPharma(out DataTable dtbResult, string p_strHjalririaID);
            /// <summary>
            /// Outputs the total real gross as a double for one storage and medicine.
            /// </summary>
            long m_lngGetCurrentRealGross(IPrincipal p_objPrincipal, string p_strStorageID, string p_strMedicineID, out double p_dblAllRealGross, string p_strHjalririaID);
            long m_lngExcelPopedom(string p_strName, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// An overload of m_lngGetStoreRoomName that takes no principal and no room ID, and
            /// returns a table instead of one name.
            /// </summary>
            long m_lngGetStoreRoomName(out DataTable p_dtResult, string p_strHjalririaID);
            long m_lngQueryDeptdesc(out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Returns void, so the out name is the only result and there is no status to check.
            /// </summary>
            void m_mthGetNameByEmpId(string p_strEmpId, out string p_strEmpName, string p_strHjalririaID);
            /// <summary>
            /// Despite the m_mth prefix, this returns a long and reports through an out bool.
            /// </summary>
            long m_mthCheckFinishedAccount(IPrincipal p_objPrincipal, string p_strStorageID, out bool p_blnFinished, string p_strHjalririaID);
            long m_lngGetMedicineroomnamebyMedicinetypeid(string p_strMedicinetypeid, out string p_strMedicineroomname, string p_strHjalririaID);
            /// <summary>
            /// One call returns two strings, the director's name and ID.
            /// </summary>
            long m_lngGetDirectorName(IPrincipal p_objPrincipal, out string p_strDirectorName, out string p_strDirectorid, string p_strHjalririaID);
            long m_lngGetTopPriceInfo(IPrincipal p_objPrincipal, out DataTable p_dtbTopPriceInfo, string p_strHjalririaID);
            long m_lngGetMedPrintName(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strPrintName, string p_strHjalririaID);
            long m_lngGetEmpArrByIDOrNameLike(string p_strSome, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetApplyDept(IPrincipal p_objPrincipal, out DataTable m_dtDept, string p_strHjalririaID);
            long m_lngGetMedStoreInfo(IPrincipal p_objPrincipal, out DataTable m_dtMedStore, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal and maps a med-store ID to a dept ID string.
            /// </summary>
            long m_lngGetDeptIdByMedStoreId(string p_strMedStoreId, out string p_strDeptId, string p_strHjalririaID);
            /// <summary>
            /// Declared with the same signature as the member of the same name in
            /// Inf_clsInventoryRecord_Supported_SVC.
            /// </summary>
            long m_lngGetBaseMedicineWithGross(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetMedicineInfo(IPrincipal p_objPrincipal, string m_strMedStoreid, out DataTable m_dtMedicineInfo, string p_strHjalririaID);
            long m_lngGetDeptID(IPrincipal p_objPrincipal, string p_strStorageID, out string p_strDeptID, string p_strHjalririaID);
            long m_lngGetDeptInfo(IPrincipal p_objPrincipal, out DataTable m_dtDeptDesc, string p_strHjalririaID);
            /// <summary>
            /// Inf_clsSummaryDrugsInOutByTypeSVC declares the same signature.
            /// </summary>
            long m_lngGetMedicineTypeData(IPrincipal p_objPrincipal, out clsValue_MedicineType_VO[] p_objData, string p_strHjalririaID);
            long m_lngGetAllMedicinTypeSetInfo(IPrincipal p_objPrincipal, out clsMS_MedicineTypeSetVO[] p_objTypeVO, string p_strHjalririaID);
            /// <summary>
            /// Takes an int set ID and returns medicine-type VOs. m_lngGetAllMedicinTypeSetInfo
            /// returns set VOs of a different type.
            /// </summary>
            long m_lngGetMedicinTypeSetInfo(IPrincipal p_objPrincipal, int p_intSetID, out clsMS_MedicineType_VO[] p_objTypeVO, string p_strHjalririaID);
            /// <summary>
            /// An int picks the storage kind, and the accepted values are not fixed here.
            /// </summary>
            long m_mthGetStorageName(int intDsOrMs, out DataTable dt, string p_strHjalririaID);
            long m_lngGetRoomid(out DataTable dtTemp, string p_strHjalririaID);
            /// <summary>
            /// Returns void, like m_mthGetNameByEmpId, so callers get only the out table.
            /// </summary>
            void m_mthExportdept(out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Outputs clsMedicinePrepType_VO[], the same type that several recipe and out-storage
            /// report methods take as an input array.
            /// </summary>
            long m_lngGetMedicinePreptype(IPrincipal p_objPrincipal, string p_strDrugStoreId, out clsMedicinePrepType_VO[] p_objMPVO, string p_strHjalririaID);
            /// <summary>
            /// System.Data.DataTable is written out in full here but is the same type as the
            /// DataTable used elsewhere in this file.
            /// </summary>
            long m_lngGetBasicMedicine(IPrincipal p_objPrincipal, out System.Data.DataTable p_dtBasicMedicine, string p_strHjalririaID);

        }//end interface Inf_clsMS_Public_Supported_SVC
        /// <summary>
        /// Pairs this two-method interface with clsMedPurchaseSellStock_Svc.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsMedPurchaseSellStock_Svc")]
        public interface Inf_clsMedPurchaseSellStock_Svc
        {
            /// <summary>
            /// Fills two tables in one call: med stores and basic medicine properties.
            /// </summary>
            long m_lngGetBasicInfo(IPrincipal p_objPrincipal, out DataTable p_dtbMedstore, out DataTable p_dtbMedBasicProperties, string p_strHjalririaID);
            /// <summary>
            /// The drug type is an int and the basic type is a string, given before the date range.
            /// </summary>
            long m_lngGetMedPurchaseSellStock(IPrincipal p_objPrincipal, string p_strDrugDeptID, int p_intDrugType, string p_strBasicType, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtbResult, string p_strHjalririaID);

        }//end interface Inf_clsMedPurchaseSellStock_Svc
        /// <summary>
        /// Both members share one signature and differ only by the All suffix.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsMedicineDrugsSurcharge_Supported_Svc")]
        public interface Inf_clsMedicineDrugsSurcharge_Supported_Svc
        {
            long m_lngGetDrugsSurcharge(IPrincipal p_objPrincipal, string p_strDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable dtbValue, string p_strHjalririaID);
            long m_lngGetDrugsSurchargeAll(IPrincipal p_objPrincipal, string p_strDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable dtbValue, string p_strHjalririaID);
        }
        /// <summary>
        /// Members here use the m_lnGet prefix instead of m_lngGet.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsPharmacyRevenueExpenditureReportSvc")]
        public interface Inf_clsPharmacyRevenueExpenditureReportSvc
        {
            long m_lnGetPharmacyList(out DataTable m_dtResult, string p_strHjalririaID);

            /// <summary>
            /// An int chooses between outpatient and inpatient, going by the parameter name.
            /// </summary>
            long m_lnGetMedTypeList(int m_intOpdOrIpd, out DataTable m_dtResult, string p_strHjalririaID);

            /// <summary>
            /// The hjalriria ID is passed twice: once as strHjalririaId among the filters and once as
            /// p_strHjalririaID at the end. Each is its own argument. The dates are passed as
            /// strings, and nothing in this signature fixes their text format.
            /// </summary>
            long m_lnGetPharmacyRevenue(int intOpdOrIpd, string strHjalririaId, string[] strPharmacyArr,
            string[] strMedicinesArr, string strDateBegin, string strDateEnd, out DataTable m_dtResult, string p_strHjalririaID);
        }
        /// <summary>
        /// The nurse-unit lookup here repeats the one in Inf_clsAllYearReport_Supported_SVC.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsPutMedStatictistByNurseUnit_SupportedSVC")]
        public interface Inf_clsPutMedStatictistByNurseUnit_SupportedSVC
        {
            long m_lngGetNurserUnitInfomation(IPrincipal p_objPrincipal, string m_strEmpid, out DataTable m_dtReuslt, string p_strHjalririaID);
            /// <summary>
            /// This method and m_lngGetStatictistDetailInfo take the same inputs.
            /// </summary>
            long m_lngGetStatictistInfo(DateTime p_dtBegin, DateTime p_dtEnd, out DataTable m_dtResult, string p_strHjalririaID);
            long m_lngGetStatictistDetailInfo(DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtStatictistInfo, string p_strHjalririaID);
        }
        /// <summary>
        /// Its three workload queries have identical signatures.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsPutMedWordloadQuerySupported_SVC")]
        public interface Inf_clsPutMedWordloadQuerySupported_SVC
        {
            /// <summary>
            /// This method and the CM and ZCY variants differ only by name.
            /// </summary>
            long m_lngGetWordloadInfoWM(DateTime p_dtBegin, DateTime p_dtEnd, string p_MedStoreID, string p_strEmpid, out DataTable p_dtResult, string p_strHjalririaID);
            long m_lngGetWordloadInfoCM(DateTime p_dtBegin, DateTime p_dtEnd, string p_MedStoreID, string p_strEmpid, out DataTable p_dtResult, string p_strHjalririaID);
            long m_lngGetWordloadInfoZCY(DateTime p_dtBegin, DateTime p_dtEnd, string p_MedStoreID, string p_strEmpid, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Lists employees for one med store, with no principal.
            /// </summary>
            long m_lngGetEmpByMedStoreid(string p_strMedStoreid, out DataTable p_dtResult, string p_strHjalririaID);

        }
        //
        // 方法的摘要信息: Med.Store.Rpt.Pharmacy.Svc.dll 中 jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsRecipeReport_Supported_SVC 类的摘要信息
        //
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsRecipeReport_Supported_SVC")]
        public interface Inf_clsRecipeReport_Supported_SVC
        {
            /// <summary>
            /// The only recipe method here with an extra out int after the money total.
            /// </summary>
            long m_lngGetRecipeByIdentity(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, out int intZs, string p_strHjalririaID);
            /// <summary>
            /// Matches m_lngGetRecipeByIdentity without the out int.
            /// </summary>
            long m_lngGetRecipeByDept(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);
            /// <summary>
            /// Takes an array of prep-type VOs as input. This type matches the output of the
            /// m_lngGetMedicinePreptype overload that takes a drug-store ID.
            /// </summary>
            long m_lngRecipeByEachDeptReport(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, string p_strDeptID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, clsMedicinePrepType_VO[] p_objPrepTypeArr, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);
            long m_lngRecipeByMedicineDeptReport(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, string p_strDeptID, string p_strMedicineID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);
            /// <summary>
            /// This method and the two medicine-sort methods below share one signature.
            /// </summary>
            long m_lngGetRecipeBySpecialMedicine(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int p_intType, int intIndexType, out DataTable p_dtbResult, string p_strHjalririaID);
            long m_lngGetRecipeByMedicineSort(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int p_intType, int intIndexType, out DataTable p_dtbResult, string p_strHjalririaID);
            long m_lngGetRecipeByMedicineSort_summary(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int p_intType, int intIndexType, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// Unlike the other _Dept methods, this takes no int index type.
            /// </summary>
            long m_lngGetRecipeByDept_zy(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);

        }//end interface Inf_clsRecipeReport_Supported_SVC
        //
        // 方法的摘要信息: Med.Store.Rpt.Pharmacy.Svc.dll 中 jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsReportOutStorageBill_Supported_SVC 类的摘要信息
        //
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsReportOutStorageBill_Supported_SVC")]
        public interface Inf_clsReportOutStorageBill_Supported_SVC
        {
            /// <summary>
            /// Fills one table with out-storage types, taking only the hjalriria ID.
            /// </summary>
            long m_mthGetOutstorageType(out DataTable m_objTable, string p_strHjalririaID);
            /// <summary>
            /// Has the same signature as m_lngGetOutstorageBillInfo, with the int in the same
            /// leading position as in m_mthGetStorageName.
            /// </summary>
            long m_lngGetOutstorageDetailBillInfo(int intDsOrMs, DateTime p_dtmBegin, DateTime p_dtmEnd, string strTypeid, string strVendorid, string strStorageid, out DataTable m_dtResult, string p_strHjalririaID);
            long m_lngGetOutstorageBillInfo(int intDsOrMs, DateTime p_dtmBegin, DateTime p_dtmEnd, string strTypeid, string strVendorid, string strStorageid, out DataTable m_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Returns two money totals as out doubles besides the table.
            /// </summary>
            long m_lngGetGoWayStat(IPrincipal p_objPrincipal, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strMedicineTypeID, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, out double p_dblSumCallMoney, string p_strHjalririaID);
            long m_lngGetStoreNameByID(IPrincipal p_objPrincipal, string p_strID, out string p_strName, string p_strHjalririaID);
            long m_lngGetMedicineType(out DataTable dtMedType, string p_strHjalririaID);
            long m_lngGetDeptIDByDrugID(IPrincipal p_objPrincipal, string p_strDrugID, out string p_strDeptID, string p_strHjalririaID);
            /// <summary>
            /// This method and m_lngGetMaterilOutSumStat share an identical parameter list.
            /// </summary>
            long m_lngGetRecipeOutSumStat(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strMedicineTypeID, string p_strMedicineId, bool p_blnCombine, int intIndexType, clsMedicinePrepType_VO[] p_objPrepTypeArr, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);
            /// <summary>
            /// Its parameter list matches m_lngGetMaterilDetailReport.
            /// </summary>
            long m_lngGetRecipeDetailReport(IPrincipal p_objPrincipal, bool p_blnHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strMedicineId, int intIndexType, string p_strDeptID, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);
            /// <summary>
            /// The extra basic-code and antibiotics strings come right after the int index type.
            /// </summary>
            long m_lngGetGoWayStatDetail(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strMedicineTypeID, string p_strMedicineID, bool p_blnCombine, int intIndexType, string p_strBasicCode, string p_strAntibiotics, out DataTable p_dtbResult, out double p_dblSumMoney, out double p_dblSumCallMoney, string p_strHjalririaID);
            long m_lngDrugDetailQuery(string strStorageId, DateTime dtBeginTimes, DateTime dtEndTimes, string strQueryType, out DataTable dtResult, out long p_lngResult, string p_strHjalririaID);
            long m_lngGetMaterilDetailReport(IPrincipal p_objPrincipal, bool p_blnHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strMedicineId, int intIndexType, string p_strDeptID, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);
            long m_lngGetMaterilOutSumStat(IPrincipal p_objPrincipal, bool p_blnIsHjalriria, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strMedicineTypeID, string p_strMedicineId, bool p_blnCombine, int intIndexType, clsMedicinePrepType_VO[] p_objPrepTypeArr, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);
            /// <summary>
            /// Takes a bool and a series ID, and returns only the status.
            /// </summary>
            long m_lngChangeOutStorageUploadStatus(IPrincipal p_objPrincipal, bool isupload, string p_seriesid, string p_strHjalririaID);

            /// <summary>
            /// Here the hjalriria ID comes before the out parameter instead of last, so positional
            /// calls must follow this order.
            /// </summary>
            long m_lngGetYBRegisterInfo(string p_strRegister, string p_strHjalririaID, out DataTable p_dtbResult);
            /// <summary>
            /// Takes a List of ID strings and a state string, with no principal and no out
            /// parameter.
            /// </summary>
            long m_lngUpdateYBStatus(List<string> strListID, string p_strState, string p_strHjalririaID);

            /// <summary>
            /// This method and m_lngGetCostAccountingDetail have identical signatures.
            /// </summary>
            long m_lngGetRecipeReport_DYH(IPrincipal p_objPrincipal, string m_strName, bool p_blnHjalriria, string strIndexType, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strMedicineId, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);

            long m_lngGetCostAccountingDetail(IPrincipal p_objPrincipal, string m_strName, bool p_blnHjalriria, string strIndexType, string p_strDrugID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strMedicineId, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);
        }
        //
        // 方法的摘要信息: Med.Store.Rpt.Pharmacy.Svc.dll 中 jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsSummaryDrugsInOutByTypeSVC 类的摘要信息
        //
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsSummaryDrugsInOutByTypeSVC")]
        public interface Inf_clsSummaryDrugsInOutByTypeSVC
        {
            /// <summary>
            /// The output is an m_clsDS_Account_Report, the DS counterpart of the MS report type
            /// used in the account-period interface.
            /// </summary>
            long m_lngGetSummaryDrugsInOutByType(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, long p_lngSEQ, string p_strAccountID, out m_clsDS_Account_Report p_accountVO, string p_strHjalririaID); 
            /// <summary>
            /// Adds a medicine-type string between the SEQ and the account ID.
            /// </summary>
            long m_lngGetSummaryDrugsInOutwithType(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, long p_lngSEQ, string p_strMedicineType, string p_strAccountID, out m_clsDS_Account_Report p_accountVO, string p_strHjalririaID); 
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, long p_lngMainSEQ, out clsMS_AccountPeriodVO p_objAccPeVO, string p_strHjalririaID);
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbAccountData, string p_strHjalririaID);
            /// <summary>
            /// Outputs clsDS_AccountPeriodVO[] through its alias. The one above has the same
            /// parameters but outputs a DataTable, so the out type alone decides between them.
            /// </summary>
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, string p_strDrugStoreID, out clsDS_AccountPeriodVO[] p_objAccountData, string p_strHjalririaID);
            long m_lngGetEndAccountFirstSEQ(IPrincipal p_objPrincipal, string p_strAccountID, string p_strStorageID, out long p_lngSEQ, string p_strHjalririaID);
            long m_lngGetMedicineTypeData(IPrincipal p_objPrincipal, out clsValue_MedicineType_VO[] p_objData, string p_strHjalririaID);
            /// <summary>
            /// All four inventory methods share this exact signature.
            /// </summary>
            long m_lngGetInventory_Western(string p_strStorageID, string p_strAccountID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out m_clsDS_Account_Report RtVO, string p_strHjalririaID);
            long m_lngGetInventory_Center(string p_strStorageID, string p_strAccountID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out m_clsDS_Account_Report RtVO, string p_strHjalririaID);
            long m_lngGetInventory_Medicine(string p_strStorageID, string p_strAccountID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out m_clsDS_Account_Report RtVO, string p_strHjalririaID);
            long m_lngGetInventory_ChineseMedicine(string p_strStorageID, string p_strAccountID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out m_clsDS_Account_Report RtVO, string p_strHjalririaID);
            /// <summary>
            /// Takes only a string and returns the double itself, with no status value and no
            /// hjalriria ID.
            /// </summary>
            double str2dou(string strResult);
        }
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsSvc_PutMedicineWorkload_obdatix")]
        public interface Inf_clsSvc_PutMedicineWorkload_obdatix
        {
            /// <summary>
            /// A List of medicine-type strings comes first, ahead of the IDs and dates.
            /// </summary>
            long m_lngGetPutMedicineWorkload_obdatix(List<string> p_lstMedType, string p_strDrugID, string p_strDeptID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, int intIndexType, out DataTable p_dtbResult, out double p_dblSumMoney, string p_strHjalririaID);
        }//end interface Inf_clsSvc_PutMedicineWorkload_obdatix
        /// <summary>
        /// All five members take their dates as strings, not DateTime values.
        /// </summary>
        [ComImportAttribute("Med.Store.Rpt.Pharmacy.Svc.dll", "jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsUseControlDrugSvc_OP")]
        public interface Inf_clsUseControlDrugSvc_OP
        {
            /// <summary>
            /// A bool chooses whether all medicines are included.
            /// </summary>
            long m_lngGetMedicineItem(bool p_blnIsAllMedic, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// Takes a dictionary from string keys to lists of strings, plus two int selectors.
            /// </summary>
            long m_lngGetUseControlDrugByMoney(string p_strBeginDate, string p_strEndDate, int p_intType, int p_intMedicineType, Dictionary<string, List<string>> p_dtnMedicStorId, out DataTable p_dtbResult, string p_strHjalririaID);
            long m_lngUseControlDrugByDept(string p_strBeginDate, string p_strEndDate, int p_intType, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// This variant adds an item ID, an int query mode and a medicine-type string.
            /// </summary>
            long m_lngGetUseControlDrugByRecipe(string p_strBeginDate, string p_strEndDate, string p_strItemId, int p_intQueryMode, string p_strMedicineType, out DataTable p_dtbResult, string p_strHjalririaID);
            /// <summary>
            /// Takes the date strings and an item ID.
            /// </summary>
            long m_lngUseControlDrugByInpatient(string p_strBeginDate, string p_strEndDate, string p_strItemId, out DataTable p_dtbResult, string p_strHjalririaID);
        }//end interface Inf_clsUseControlDrugSvc_OP
    }//end class Inf_Med_Store_Rpt_Pharmacy_Svc

}//end namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
