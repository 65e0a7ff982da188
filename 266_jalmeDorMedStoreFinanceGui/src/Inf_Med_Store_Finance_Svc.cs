/*
 * Declares the client-side contracts for a medicine-store finance service: six public interfaces
 * nested in one internal class, covering account periods, price adjustments, account-detail
 * records and shared lookups. Each interface carries an attribute that names the same DLL file and
 * a different fully qualified class name. Only signatures are declared here, with no logic or
 * state. Results come back through out parameters or, in a few members, through the return value
 * itself. Several members are overloads that share a name and differ only in their key parameters
 * or in the type of their out parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;

using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using clsMS_TotalAccountVO = com.obsania.jalmeDor.ValueObject.clsMS_TotalAccountVO;
using clsMS_AccountPeriodVO = com.obsania.jalmeDor.ValueObject.clsMS_AccountPeriodVO;
using clsMS_Account = com.obsania.jalmeDor.ValueObject.clsMS_Account;

namespace jalmeDor.Med.Store.Finance.Gui
{
     /// <summary>
     /// Serves only as a container for the nested interfaces. It has no fields, so an instance
     /// shares no state with anything. Because the outer class is internal, the public nested
     /// interfaces can be reached only from inside this assembly.
     /// </summary>
     internal class Inf_Med_Store_Finance_Svc
    {
        /// <summary>
        /// Empty constructor. Callers name the nested interfaces through the class type, so they
        /// never need an instance for that.
        /// </summary>
        public Inf_Med_Store_Finance_Svc()
        { }
        /// <summary>
        /// Nearly every call takes the caller's IPrincipal first and the hjalriria ID last, returns
        /// a long, and hands data back through out parameters. Keep that order when adding members.
        /// </summary>
        [ComImport("Med.Store.Finance.Svc.dll", "jalmeDor.Med.Store.Finance.Svc.clsAccountPeriodSVC")]
        public interface Inf_clsAccountPeriodSVC
        {
            /// <summary>
            /// The caller supplies the period value object and gets two values back: the new main
            /// sequence and the account ID.
            /// </summary>
            long m_lngAddAccountPeriod(IPrincipal p_objPrincipal, clsMS_AccountPeriodVO p_objAccPeVO, out long p_lngMainSEQ, out string p_strAccoutID, string p_strHjalririaID);
            /// <summary>
            /// Returns one out sequence for the new account record and nothing else.
            /// </summary>
            long m_lngAddNewAccount(IPrincipal p_objPrincipal, clsMS_Account p_objRecord, out long p_lngSEQ, string p_strHjalririaID);
            /// <summary>
            /// Its inputs cover both calls above (period value object and account record), plus an
            /// array of medicine sequences and an employee ID. It returns the account ID and both a
            /// main and a sub sequence.
            /// </summary>
            long m_lngSaveAccount(IPrincipal p_objPrincipal, clsMS_AccountPeriodVO p_objAccPe, clsMS_Account p_objAccount, long[] p_lngMedSEQ, string p_strEmpID, out string p_strAccountID, out long p_lngMainSEQ, out long p_lngSubSEQ, string p_strHjalririaID);
            /// <summary>
            /// The chitty ID array and the long series ID array have the same types as the two out
            /// arrays of m_lngCheckHasUnConfirmAccount, so that call's results fit these parameters
            /// directly.
            /// </summary>
            long m_lngSetAccount(IPrincipal p_objPrincipal, string p_strEmpID, DateTime p_dtmAccountDate, string[] p_strChittyIDArr, string p_strStorageID, long[] p_intSeriesIDArr, string p_strHjalririaID);
            /// <summary>
            /// Unlike the three set-user calls below, this one takes no date, and its ID array
            /// comes before the employee and storage IDs. Swapping these adjacent string arguments
            /// would still compile.
            /// </summary>
            long m_lngInitialSetAccoutnUser(IPrincipal p_objPrincipal, string[] p_strIniIDArr, string p_strEMPID, string p_strStorageID, string p_strHjalririaID);
            /// <summary>
            /// Argument order here is employee, date, storage, then ID array. The in-storage and
            /// out-storage variants below use the same order.
            /// </summary>
            long m_lngStorageCheckSetAccountUser(IPrincipal p_objPrincipal, string p_strEmpID, DateTime p_dtmAccountDate, string p_strStorageID, string[] p_strCheckIDArr, string p_strHjalririaID);
            long m_lngInStorageSetAccountUser(IPrincipal p_objPrincipal, string p_strEmpID, DateTime p_dtmAccountDate, string p_strStorageID, string[] p_strInStorageID, string p_strHjalririaID);
            long m_lngOutStorageSetAccountUser(IPrincipal p_objPrincipal, string p_strEmpID, DateTime p_dtmDate, string p_strStorageID, string[] p_strOutStorageID, string p_strHjalririaID);
            /// <summary>
            /// Takes no permission flag. m_lngCheckCanCancelAccount in the supporting interface
            /// reports through an out bool whether cancelling is possible.
            /// </summary>
            long m_lngCancelAccount(IPrincipal p_objPrincipal, long p_lngMainSEQ, string p_strAccountID, string p_strStorageID, string p_strHjalririaID);
        }
        /// <summary>
        /// Every member of this interface except m_strGetProcessType hands its result back through
        /// an out parameter.
        /// </summary>
        [ComImport("Med.Store.Finance.Svc.dll", "jalmeDor.Med.Store.Finance.Svc.clsAccountPeriod_Supported_SVC")]
        public interface Inf_clsAccountPeriod_Supported_SVC
        {
            /// <summary>
            /// First of three m_lngGetAccountPeriod overloads here: it is keyed by main sequence
            /// and yields one value object.
            /// </summary>
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, long p_lngMainSEQ, out clsMS_AccountPeriodVO p_objAccPeVO, string p_strHjalririaID);
            /// <summary>
            /// Has the same inputs as the next overload. C# picks between them only by the type of
            /// the out argument the caller passes: DataTable here, value-object array there.
            /// </summary>
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbAccountData, string p_strHjalririaID);
            long m_lngGetAccountPeriod(IPrincipal p_objPrincipal, string p_strStorageID, out clsMS_AccountPeriodVO[] p_objAccountData, string p_strHjalririaID);
            /// <summary>
            /// Scoped to one storage ID, unlike m_lngGetLatestAdjustmentID, which takes no storage.
            /// </summary>
            long m_lngGetLatestAccountID(IPrincipal p_objPrincipal, string p_strStorageID, out string p_strID, string p_strHjalririaID);
            /// <summary>
            /// As with m_lngGetAccountPeriod, the two m_lngGetAccout overloads differ only in the
            /// out type: record object or DataTable.
            /// </summary>
            long m_lngGetAccout(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, out clsMS_Account p_objRecord, string p_strHjalririaID);
            long m_lngGetAccout(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, out DataTable p_objDtb, string p_strHjalririaID);
            /// <summary>
            /// The out account has the same type that m_lngAddNewAccount and m_lngSaveAccount take.
            /// The out long array matches the medicine-sequence array type of m_lngSaveAccount.
            /// </summary>
            long m_lngGenarateAccount(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, out clsMS_Account p_objAccount, out long[] p_lngSEQArr, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal and no hjalriria ID, and returns a string directly rather than a
            /// status code.
            /// </summary>
            string m_strGetProcessType(string p_strChitty);
            /// <summary>
            /// Produces both a string array and a long array. These can feed m_lngSetAccount's
            /// matching parameters.
            /// </summary>
            long m_lngCheckHasUnConfirmAccount(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, out string[] p_strChittyIDArr, out long[] p_intSeriesIDArr, string p_strHjalririaID);
            /// <summary>
            /// The answer comes back in the out bool, separate from the long return value.
            /// </summary>
            long m_lngCheckCanCancelAccount(IPrincipal p_objPrincipal, DateTime p_dtmEndDate, string p_strAcccountID, string p_strStorageID, out bool p_blnCanCancel, string p_strHjalririaID);
            /// <summary>
            /// Reports through an out string of hint text rather than a flag.
            /// </summary>
            long m_lngCheckHasUnCommitRecord(IPrincipal p_objPrincipal, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, string p_strStorageID, out string p_strHintText, string p_strHjalririaID);
            /// <summary>
            /// The out long has the same type as the end-first-sequence parameter of the two divide
            /// totals below.
            /// </summary>
            long m_lngGetEndAccountFirstSEQ(IPrincipal p_objPrincipal, string p_strAccountID, string p_strStorageID, out long p_lngSEQ, string p_strHjalririaID);
            long m_lngGetTotalAccount(IPrincipal p_objPrincipal, string p_strStorageID, string p_strAccountID, out clsMS_TotalAccountVO p_objAccount, string p_strHjalririaID);
            /// <summary>
            /// Differs from m_lngGetTotalAccount_DivideNoAcc only by the extra report-type string
            /// placed before the out array. Both take the current and the last account ID.
            /// </summary>
            long m_lngGetTotalAccount_Divide(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin, DateTime p_dtmEnd, long p_lngEndFirstSEQ, string p_strAccountID, string p_strLastAccountID, string p_strRptType, out clsMS_TotalAccountVO[] p_objAccount, string p_strHjalririaID);
            long m_lngGetTotalAccount_DivideNoAcc(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmBegin, DateTime p_dtmEnd, long p_lngEndFirstSEQ, string p_strAccountID, string p_strLastAccountID, out clsMS_TotalAccountVO[] p_objAccount, string p_strHjalririaID);
            /// <summary>
            /// This overload takes neither a principal nor a storage ID, only the hjalriria ID.
            /// </summary>
            long m_lngGetAccountPeriod(out System.Data.DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal. Its account ID comes before the store ID, the reverse of most
            /// storage-scoped calls here.
            /// </summary>
            long m_lngQueryAccountMonth(string p_strAccountId, string p_strStoreId, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// Takes the same date range, sequence and two account IDs as the divide totals, but
            /// yields a single report object instead of an array.
            /// </summary>
            long m_lngGetTotalAccountReport_ET(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, long p_lngSEQ, string p_strAccountID, string p_strLastAccountID, out m_clsMS_Account_Report p_accountVO, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal. It returns a date and a double through two out parameters.
            /// </summary>
            long m_lngGetAccount_Check_Zm(string p_strAccountId, out DateTime p_dteMaxCheckDate, out double p_dblCheck_Zm, string p_strHjalririaID);
        }
        /// <summary>
        /// Members come in parallel forms for clsDS_ and clsMS_ value types, for example
        /// m_lngAddNewDSAdjustmentMain beside m_lngAddNewAdjustmentMain, so a change to one form
        /// may need the same change in the other.
        /// </summary>
        [ComImport("Med.Store.Finance.Svc.dll", "jalmeDor.Med.Store.Finance.Svc.clsAdjustmentSVC")]
        public interface Inf_clsAdjustmentSVC
        {
            /// <summary>
            /// The DS main insert returns only the status code, while its MS counterpart
            /// m_lngAddNewAdjustmentMain also returns a main sequence and an adjustment ID.
            /// </summary>
            long m_lngAddNewDSAdjustmentMain(IPrincipal p_objPrincipal, clsDS_Adjustment_VO p_objMain, string p_strHjalririaID);
            long m_lngAddNewDSAdjustmentDetail(IPrincipal p_objPrincipal, clsDS_Adjustment_Detail[] p_objDetailArr, out long[] p_lngSEQ, string p_strHjalririaID);
            /// <summary>
            /// Does in one call what m_lngAddNewAdjustmentMain and m_lngAddNewAdjustmentDetail do
            /// separately. The diff-lot flag is an int here but a bool in m_lngModifyAdjustment.
            /// Several bool flags sit side by side, so passing them in the wrong position still
            /// compiles.
            /// </summary>
            long m_lngAddNewAdjustment(IPrincipal p_objPrincipal, clsMS_Adjustment_VO p_objMain, clsMS_Adjustment_Detail[] p_objDetailArr, bool p_blnIsCommit, int p_intIsDiffLotNO, bool p_blnIsImmAccount, out long p_lngMainSEQ, out string p_strAdjustID, out long[] p_lngSEQ, bool m_blnChangeMedStore, enmHjalriria p_enmHjalriria, bool p_blnIsObdatix, string p_strHjalririaID);
            /// <summary>
            /// Unlike the add call, it returns no main sequence or adjustment ID, only the detail
            /// sequences.
            /// </summary>
            long m_lngModifyAdjustment(IPrincipal p_objPrincipal, clsMS_Adjustment_VO p_objMain, clsMS_Adjustment_Detail[] p_objDetailArr, bool p_blnIsCommit, bool p_blnIsDiffLotNO, out long[] p_lngSEQ, bool m_blnChangeMedStore, enmHjalriria p_enmHjalriria, bool p_blnIsObdatix, string p_strHjalririaID);
            /// <summary>
            /// Returns one out sequence array, one entry per detail record.
            /// </summary>
            long m_lngAddNewAdjustmentDetail(IPrincipal p_objPrincipal, clsMS_Adjustment_Detail[] p_objDetailArr, out long[] p_lngSEQ, string p_strHjalririaID);
            long m_lngAddNewAdjustmentMain(IPrincipal p_objPrincipal, clsMS_Adjustment_VO p_objMain, out long p_lngMainSEQ, out string p_strAdjustID, string p_strHjalririaID);
            /// <summary>
            /// Only this single-sequence overload takes the hjalriria enum. The array overload below
            /// omits it.
            /// </summary>
            long m_lngDeleteSpecAdjustmentDetail(IPrincipal p_objPrincipal, long p_lngSEQ, bool p_blnIsCommit, bool p_blnIsDiffLotNO, clsMS_MedicineInfoForAdjustPrice p_objAdjustMedicine, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
            /// <summary>
            /// Both delete overloads take the diff-lot flag as a bool, unlike the int form used by
            /// m_lngAddNewAdjustment and the storage price calls.
            /// </summary>
            long m_lngDeleteSpecAdjustmentDetail(IPrincipal p_objPrincipal, long[] p_lngSEQ, bool p_blnIsCommit, bool p_blnIsDiffLotNO, clsMS_MedicineInfoForAdjustPrice p_objAdjustMedicine, string p_strHjalririaID);
            /// <summary>
            /// The single-sequence and array overloads of the two detail-invalid calls share names.
            /// m_lngSetDSAdjustmentInvalid exists only in array form.
            /// </summary>
            long m_lngSetAdjustmentDetailInvalid(IPrincipal p_objPrincipal, long p_lngMainSEQ, string p_strHjalririaID);
            long m_lngSetDsAdjustmentDetailInvalid(IPrincipal p_objPrincipal, long p_lngMainSEQ, string p_strHjalririaID);
            /// <summary>
            /// Spelled with an upper-case DS, unlike m_lngSetDsAdjustmentDetailInvalid. C# treats
            /// the two spellings as separate names.
            /// </summary>
            long m_lngSetDSAdjustmentInvalid(IPrincipal p_objPrincipal, long[] p_lngMainSEQ, string p_strHjalririaID);
            long m_lngSetAdjustmentDetailInvalid(IPrincipal p_objPrincipal, long[] p_lngMainSEQ, string p_strHjalririaID);
            long m_lngSetDsAdjustmentDetailInvalid(IPrincipal p_objPrincipal, long[] p_lngMainSEQ, string p_strHjalririaID);
            /// <summary>
            /// Takes the same change-med-store flag that m_lngAddNewAdjustment and
            /// m_lngModifyAdjustment take.
            /// </summary>
            long m_lngDeleteAdjustment(IPrincipal p_objPrincipal, long[] p_lngSEQ, bool m_blnChangeMedStore, string p_strHjalririaID);
            long m_lngModifyAdjustmentMain(IPrincipal p_objPrincipal, clsMS_Adjustment_VO p_objMain, string p_strHjalririaID);
            /// <summary>
            /// The DS price update takes an examiner ID and time but no diff-lot flag. The MS forms
            /// below do the reverse.
            /// </summary>
            long m_lngModifyDsStorageMedicinePrice(IPrincipal p_objPrincipal, string p_strExamerID, DateTime m_dtmExamTime, clsDS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArr, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
            /// <summary>
            /// Has exactly the same parameter list as m_lngModifyStoragePrice; only the method name
            /// tells the two apart.
            /// </summary>
            long m_lngModifyStorageMedicinePrice(IPrincipal p_objPrincipal, int p_intIsDiffLotNO, clsMS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArr, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
            long m_lngModifyStoragePrice(IPrincipal p_objPrincipal, int p_intIsDiffLotNO, clsMS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArr, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
            /// <summary>
            /// Identifies adjustments by ID strings, not sequences, and sets the examiner, storage
            /// and commit date on them.
            /// </summary>
            long m_lngSetAccountUser(IPrincipal p_objPrincipal, string[] p_strAdjustIDArr, string p_strExamerID, string p_strStorageID, DateTime p_dtmCommitDate, string p_strHjalririaID);
            /// <summary>
            /// Takes adjustment main sequences together with the medicine price array. The
            /// immediate-account and change-base flags are adjacent bools.
            /// </summary>
            long m_lngCommitAdjustPrice(IPrincipal p_objPrincipal, long[] p_lngMainSEQ, string p_strExamerID, DateTime p_dtmCommitDate, clsMS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArr, bool p_blnIsImmAccount, bool p_blnIsChangeBase, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
            /// <summary>
            /// Takes both main sequences and adjustment ID strings, plus the medicine array named
            /// with lot numbers, and records the user and un-commit date.
            /// </summary>
            long m_lngUnCommitAdjustPrice(IPrincipal p_objPrincipal, long[] p_lngMainSEQ, clsMS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArrWithLotNO, string[] p_strAdjustIDArr, string p_strStorageID, string p_strUserID, DateTime p_dtmUnCommitDate, bool p_blnIsChangeBase, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
            long m_lngAddDataToAccountDetail(IPrincipal p_objPrincipal, long[] p_lngMainSEQ, clsMS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArrWithLotNO, bool p_blnIsImmAcount, string p_strExamerID, DateTime p_dtmCommitDate, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
            /// <summary>
            /// Its medicine array is named without lot numbers, while the MS form above takes one
            /// with lot numbers. It also takes a single series ID in place of main sequences.
            /// </summary>
            long m_lngAddDataToDsAccountDetail(IPrincipal p_objPrincipal, clsDS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArrWithOutLotNO, bool p_blnIsImmAcount, string p_strExamerID, DateTime p_dtmCommitDate, long m_lngSERIESID_INT, string p_strHjalririaID);
            /// <summary>
            /// Takes chitty IDs and main sequences as two separate arrays, along with storage,
            /// employee and account date.
            /// </summary>
            long m_lngInAccount(IPrincipal p_objPrincipal, string[] p_strChittyIDArr, long[] p_lngMainSEQ, string p_strStorageID, string p_strEmpID, DateTime p_dtmAccountDate, bool m_blnChangeMedStore, string p_strHjalririaID);
        }
        /// <summary>
        /// Read calls for adjustments. Every member here returns data through out parameters.
        /// </summary>
        [ComImport("Med.Store.Finance.Svc.dll", "jalmeDor.Med.Store.Finance.Svc.clsAdjustment_Supported_SVC")]
        public interface Inf_clsAdjustment_Supported_SVC
        {
            /// <summary>
            /// Hands results back as a List rather than an array, unlike
            /// m_lngGetDSAdjustmentDetailArr below.
            /// </summary>
            long m_lngGetDsAdjustMedInfoList(IPrincipal p_objPrincipal, long[] lngMainSeq, out List<clsDS_MedicineInfoForAdjustPrice> objMedInfoList, string p_strHjalririaID);
            long m_lngGetDSAdjustmentDetailArr(IPrincipal p_objPrincipal, long lngSEQ, out clsDS_MedicineInfoForAdjustPrice[] p_objAdjustMedicineArr, string p_strHjalririaID);
            /// <summary>
            /// Maps one main sequence to a DS main sequence through an out long.
            /// </summary>
            long m_lngGetAdjustmentSeriesid(IPrincipal p_objPrincipal, long m_lngMainSeq, out long m_lngDSMainSeq, string p_strHjalririaID);
            long m_lngGetLatestAdjustmentID(IPrincipal p_objPrincipal, out string p_strID, string p_strHjalririaID);
            /// <summary>
            /// The overload after this one inserts a medicine ID between the storage ID and the
            /// search dates.
            /// </summary>
            long m_lngGetAdjustmentMain(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmSearchBegin, DateTime p_dtmSearchEnd, out System.Data.DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetAdjustmentMain(IPrincipal p_objPrincipal, string p_strStorageID, string p_strMedicineID, DateTime p_dtmSearchBegin, DateTime p_dtmSearchEnd, out System.Data.DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetAdjustmentDetail(IPrincipal p_objPrincipal, long p_lngMainSEQ, out System.Data.DataTable p_dtbDetail, string p_strHjalririaID);
            /// <summary>
            /// Its medicine ID comes before the storage ID, the reverse of the second
            /// m_lngGetAdjustmentMain overload.
            /// </summary>
            long m_lngGetMedicineByMedicineID(IPrincipal p_objPrincipal, string p_strMedicineID, string p_strStorageID, out System.Data.DataTable p_dtbMedicine, string p_strHjalririaID);
            /// <summary>
            /// The second m_lngGetAllMoney overload appends a medicine ID after the storage ID to
            /// narrow the query.
            /// </summary>
            long m_lngGetAllMoney(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, out System.Data.DataTable p_dtbMoney, string p_strHjalririaID);
            long m_lngGetAllMoney(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, string p_strMedicineID, out System.Data.DataTable p_dtbMoney, string p_strHjalririaID);
            /// <summary>
            /// Both judge calls return a message string through an out parameter, not a bool.
            /// </summary>
            long m_lngJudgeCanAdjustPriceByMedicineid(IPrincipal p_objPrincipal, string m_strMedicineid, out string m_strReturnMsg, string p_strHjalririaID);
            long m_lngJudgeCanAdjustPriceByMedicineID_ALLNewBill(IPrincipal p_objPrincipal, string m_strMedicineid, out string m_strReturnMsg, string p_strHjalririaID);
            long m_lngGetMedicineCallInPriceByMedicineid(IPrincipal p_objPrincipal, string m_strMedicineid, out double m_dblCallInPrice, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal. It yields an int medicine type for the storage.
            /// </summary>
            long m_lngGetDrugstoreMedType(string strStorageID, out int intMedType, string p_strHjalririaID);
        }
        /// <summary>
        /// Each member here writes account-detail records. Several names are overloaded by key
        /// shape: one ID, an ID array, or value objects.
        /// </summary>
        [ComImport("Med.Store.Finance.Svc.dll", "jalmeDor.Med.Store.Finance.Svc.clsMS_AccountSVC")]
        public interface Inf_clsMS_AccountSVC
        {
            /// <summary>
            /// The int argument sits before the hjalriria ID and selects in or out. Its allowed
            /// values are not visible here.
            /// </summary>
            long m_lngAddNewAccountDetail(IPrincipal p_objPrincipal, clsMS_AccountDetail_VO[] p_objAccountDetailArr, int m_intInOrOut, string p_strHjalririaID);
            /// <summary>
            /// Four m_lngSetAccountDetailInvalid overloads follow. Two take chitty IDs plus
            /// storage, one narrows a single chitty down to medicine, lot, in-storage ID, valid
            /// date and in price, and one takes medicine value objects with no storage.
            /// </summary>
            long m_lngSetAccountDetailInvalid(IPrincipal p_objPrincipal, string p_strChittyID, string p_strStorageID, string p_strHjalririaID);
            /// <summary>
            /// The DS form takes a chitty ID array but no storage ID.
            /// </summary>
            long m_lngSetDsAccountDetailInvalid(IPrincipal p_objPrincipal, string[] p_strChittyID, string p_strHjalririaID);
            long m_lngSetAccountDetailInvalid(IPrincipal p_objPrincipal, string[] p_strChittyID, string p_strStorageID, string p_strHjalririaID);
            long m_lngSetAccountDetailInvalid(IPrincipal p_objPrincipal, string p_strChittyID, string p_strStorageID, string p_strMedicineID, string p_strLotNO, string p_strInStorageID, DateTime p_dtmValidDate, double p_dblInPrice, string p_strHjalririaID);
            long m_lngSetAccountDetailInvalid(IPrincipal p_objPrincipal, clsMS_AccountMedicine_VO[] p_objMedicineArr, string p_strHjalririaID);
            /// <summary>
            /// The ratify calls mirror the invalidation calls: single or array chitty IDs with
            /// storage, a DS array without storage, and a series-ID variant.
            /// </summary>
            long m_lngRatifyAccountDetail(IPrincipal p_objPrincipal, string p_strChittyID, string p_strStorageID, string p_strEmpID, DateTime p_dtmAccountDate, string p_strHjalririaID);
            long m_lngRatifyDsAccountDetail(IPrincipal p_objPrincipal, string[] p_strChittyIDArr, string p_strEmpID, DateTime p_dtmAccountDate, string p_strHjalririaID);
            long m_lngRatifyAccountDetail(IPrincipal p_objPrincipal, string[] p_strChittyIDArr, string p_strStorageID, string p_strEmpID, DateTime p_dtmAccountDate, string p_strHjalririaID);
            /// <summary>
            /// Keys on long series IDs rather than chitty IDs, and takes no storage ID.
            /// </summary>
            long m_lngRatifyAccountDetailBySeriesID(IPrincipal p_objPrincipal, long[] p_intSeriesIDArr, string p_strEmpID, DateTime p_dtmAccountDate, string p_strHjalririaID);
        }
        /// <summary>
        /// Shared lookups used across the finance screens: sequences, settings, names, prices and
        /// employees.
        /// </summary>
        [ComImport("Med.Store.Finance.Svc.dll", "jalmeDor.Med.Store.Finance.Svc.clsMS_Public_Supported_SVC")]
        public interface Inf_clsMS_Public_Supported_SVC
        {
            /// <summary>
            /// Neither sequence call takes a hjalriria ID.
            /// </summary>
            long m_lngGetSequence(IPrincipal p_objPrincipal, string p_strSEQName, out long p_lngSEQ);
            /// <summary>
            /// Returns p_intNum sequences at once in an out array.
            /// </summary>
            long m_lngGetSequenceArr(IPrincipal p_objPrincipal, string p_strSEQName, int p_intNum, out long[] p_lngSEQArr);
            long m_lngGetVendor(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_lngGetManufacturer(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            long m_lngGetMedicinePreptype(IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objMPVO, string p_strHjalririaID);
            long m_lngGetStorageMedicineType(IPrincipal p_objPrincipal, string p_strStorageID, out clsMS_MedicineType_VO[] p_objMTVO, string p_strHjalririaID);
            /// <summary>
            /// The batch overload below takes a List of IDs and returns a Dictionary&lt;string,
            /// int&gt;. Its value type matches this overload's out int.
            /// </summary>
            long m_lngGetSysSetting(IPrincipal p_objPrincipal, string p_strSetID, out int p_intSet, string p_strHjalririaID);
            long m_lngGetSysSetting(IPrincipal p_objPrincipal, List<string> p_glstSettingID, out System.Collections.Generic.Dictionary<string, int> p_gdicResult, string p_strHjalririaID);
            long m_lngGetMedStore(IPrincipal p_objPrincipal, out clsMS_MedStore[] p_objMedStoreArr, string p_strHjalririaID);
            /// <summary>
            /// The ID is a ref parameter, so under C# rules the caller must assign it before the
            /// call and may read the updated value after it. This overload adds a store short name
            /// and a short key beyond the one below.
            /// </summary>
            long m_lngGetNewIdByName(IPrincipal p_objPrincipal, string m_strTabName, string m_strColName, string m_strMedStoreShortName, System.DateTime m_datLike, string p_strShortKey, ref string m_strID, string p_strHjalririaID);
            /// <summary>
            /// m_lngGetDrugStoreRoomName and m_lngGetStorageRoomName have this same parameter list;
            /// only the names tell them apart.
            /// </summary>
            long m_lngGetStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);
            long m_lngGetStorageShortCode(IPrincipal p_objPrincipal, string m_strStorageid, out string m_strStorageShortCode, string p_strHjalririaID);
            long m_lngGetSysParaByID(IPrincipal p_objPrincipal, string m_strParaCode, out string m_strParaValue, string p_strHjalririaID);
            /// <summary>
            /// The int type argument selects what is read; its allowed values are not visible here.
            /// </summary>
            long m_lngGetStoragePack(IPrincipal p_objPrincipal, string p_strStorageID, int p_intType, out DataTable p_dtbDate, string p_strHjalririaID);
            long m_lngGetSysParm(IPrincipal p_objPrincipal, string p_strCode, out string p_strParm, string p_strHjalririaID);
            long m_mthGetExportDept(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            /// <summary>
            /// Despite the m_mth prefix, it returns a long status and passes the time back through
            /// an out DateTime.
            /// </summary>
            long m_mthGetAccountperiodTime(IPrincipal p_objPrincipal, string p_strStorageID, out DateTime datAccountperiodTime, string p_strHjalririaID);
            long m_lngGetAccount(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmQueryDate, out string p_strQueryAccount, string p_strHjalririaID);
            /// <summary>
            /// The adjustment result comes back as an out bool, identified by medicine, lot,
            /// in-storage ID, valid date and in price.
            /// </summary>
            long m_mthGetAdjustrice(IPrincipal p_objPrincipal, string medicineid_chr, string lotno_vchr, string instorageid_vchr, DateTime p_dtmValiDate, double p_dblInPrice, DateTime datNewdate, out bool p_dblAdjustrice, string p_strHjalririaID);
            long m_lngGetMedicineName(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strMedicineName, string p_strHjalririaID);
            long m_lngGetMedicineSpec(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strMedicineSpec, string p_strHjalririaID);
            long m_lngGetNewIdByName(IPrincipal p_objPrincipal, string m_strTabName, string m_strColName, DateTime m_datLike, ref string m_strID, string p_strHjalririaID);
            long m_mthGetImpExpTypeInfo(IPrincipal p_objPrincipal, out DataTable m_dtImpExpType, string p_strHjalririaID);
            /// <summary>
            /// Hands the type code out as an int, while m_lngGetTypeNameByID takes the code as a
            /// string, so callers convert between the two.
            /// </summary>
            long m_lngGetTypeCodeByName(IPrincipal p_objPrincipal, int p_intFlag, string p_strTypeName, out int p_intTypeCode, string p_strHjalririaID);
            long m_lngGetTypeNameByID(IPrincipal p_objPrincipal, int p_intFlag, string p_intTypeCode, out string p_strTypeName, string p_strHjalririaID);
            /// <summary>
            /// Has the same parameter list as m_lngGetDeptIDForStore below; only the names differ.
            /// </summary>
            long m_lngGetDeptIDForStorage(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID);
            long m_lngGetDeptIDForStore(IPrincipal p_objPrincipal, string p_intStorageID, out string p_strDeptID, string p_strHjalririaID);
            long m_lngGetDrugStoreRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);
            long m_lngGetStorageRoomName(IPrincipal p_objPrincipal, string p_strStoreRoomID, out string p_strStoreRoomName, string p_strHjalririaID);
            /// <summary>
            /// An int bill kind and a long sequence identify the record, and its status comes back
            /// as an out int.
            /// </summary>
            long m_lngCheckStatus(IPrincipal p_objPrincipal, int p_intBill, long p_lngSeq, out int p_intStatus, string p_strHjalririaID);
            long m_lngGetExportDeptForDrugStore(IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal and no hjalriria ID, and neither does m_lngGetCurrentDateTime
            /// below.
            /// </summary>
            long m_lngGetSystemDateTime(out DateTime p_dtmSysDate);
            long m_lngGetCurrentDateTime(out DateTime p_dtmCurrentDateTime);
            /// <summary>
            /// Returns the retail price as a decimal, while m_lngGetWholeSalePrice returns a
            /// double.
            /// </summary>
            long m_lngGetRetailPrice(IPrincipal p_objPrincipal, string p_strMedicineID, out decimal p_dcmPrice, string p_strHjalririaID);
            /// <summary>
            /// The drugstore-ID and department-ID forms both answer through an out bool.
            /// </summary>
            long m_lngCheckIsHjalriria(IPrincipal p_objPrincipal, string p_strDrugStoreID, out bool p_blnIsHjalriria, string p_strHjalririaID);
            long m_lngCheckIsHjalririaByDeptId(IPrincipal p_objPrincipal, string p_strDeptID, out bool p_blnIsHjalriria, string p_strHjalririaID);
            long m_lngGetWholeSalePrice(IPrincipal p_objPrincipal, string p_strMedicineID, out double p_dblWSP, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal. It accepts the same detail value-object array type as
            /// m_lngAddNewAccountDetail and returns a DataTable.
            /// </summary>
            long m_lngGetMedicineGross(clsMS_AccountDetail_VO[] p_objAccountDetailArr, out DataTable dtResult, string p_strHjalririaID);
            /// <summary>
            /// Returns the value directly, with no status code, and takes no hjalriria ID. It reads
            /// a DataTable supplied by the caller.
            /// </summary>
            double m_dblGetMedicineGrossForTable(DataTable p_dtSource, string p_strStorage, string p_strMedID, double p_dblNetAmount, int p_intType);
            /// <summary>
            /// Returns its bool directly with no status code, and takes the price as a decimal.
            /// </summary>
            bool m_blnCheckHasGross(string p_strMedicineID, string p_strLotno, string p_strStorageID, decimal p_dblPrice, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal. It reports through an out bool whether the storage and
            /// department pair exists.
            /// </summary>
            long m_lngGetMedStorage(string p_strStorageID, string p_strDeptID, out bool blnExists, string p_strHjalririaID);
            /// <summary>
            /// Takes the department filter as a List of IDs alongside the search text.
            /// </summary>
            long m_lngGetEmpByDept(IPrincipal p_objPrincipal, string p_strSearchText, List<string> p_glstDept, out DataTable p_dtbDate, string p_strHjalririaID);
            /// <summary>
            /// The second overload adds a department ID and returns a List of messages before the
            /// bool. The out bool sits in a different position in each overload.
            /// </summary>
            long m_lngGetDrugStoreRetailPrice(IPrincipal p_objPrincipal, string p_strMedicineID, decimal p_dcmInputPrice, out bool p_blnDrugStoreDiff, out double p_dblDrugStorePrice, string p_strHjalririaID);
            long m_lngGetDrugStoreRetailPrice(IPrincipal p_objPrincipal, string p_strMedicineID, decimal p_dcmInputPrice, string p_strDeptID, out List<string> p_glstMessage, out bool p_blnDrugStoreDiff, string p_strHjalririaID);
            /// <summary>
            /// 查询管制类别
            /// </summary>
            long m_lngGetQueryPharma(out DataTable dtbResult, string p_strHjalririaID);
            /// <summary>
            /// 取得毛利
            /// </summary>
            long m_lngGetCurrentRealGross(IPrincipal p_objPrincipal, string p_strStorageID, string p_strMedicineID, out double p_dblAllRealGross, string p_strHjalririaID);
            /// <summary>
            /// 判断是否是管理员
            /// </summary>
            long m_lngExcelPopedom(string p_strName, out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// 查询药房
            /// </summary>
            long m_lngGetStoreRoomName(out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// 查询药房
            /// </summary>
            long m_lngQueryDeptdesc(out DataTable p_dtResult, string p_strHjalririaID);
            /// <summary>
            /// 取得操作员姓名
            /// </summary>   
            void m_mthGetNameByEmpId(string p_strEmpId, out string p_strEmpName, string p_strHjalririaID);
            /// <summary>
            /// Returns a long status, with the finished state in an out bool.
            /// </summary>
            long m_mthCheckFinishedAccount(IPrincipal p_objPrincipal, string p_strStorageID, out bool p_blnFinished, string p_strHjalririaID);
            /// <summary>
            /// 是否为中药类型
            /// </summary>
            long m_lngGetMedicineroomnamebyMedicinetypeid(string p_strMedicinetypeid, out string p_strMedicineroomname, string p_strHjalririaID);
            /// <summary>
            /// 药剂科主任名称
            /// </summary>
            long m_lngGetDirectorName(IPrincipal p_objPrincipal, out string p_strDirectorName, out string p_strDirectorid, string p_strHjalririaID);
            /// <summary>
            /// 取得进价最高信息
            /// </summary>
            long m_lngGetTopPriceInfo(IPrincipal p_objPrincipal, out DataTable p_dtbTopPriceInfo, string p_strHjalririaID);
            /// <summary>
            /// Looks up one print name per medicine ID.
            /// </summary>
            long m_lngGetMedPrintName(IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strPrintName, string p_strHjalririaID);
            /// <summary>
            /// Takes no principal. The next call adds a department ID in front to limit the match.
            /// </summary>
            long m_lngGetEmpArrByIDOrNameLike(string p_strSome, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetEmpArrByIDOrNameLikeInDept(string p_strDeptID, string p_strSome, out DataTable p_dtbValue, string p_strHjalririaID);
            long m_lngGetEmp(string p_strEmpID, out DataTable p_dt, string p_strHjalririaID);
            /// <summary>
            /// The role answer is an out bool. The role set is passed as a string.
            /// </summary>
            long m_lngCheckEmpHasRole(string p_strEmpID, string p_strSet, out bool p_blnHasRole, string p_strHjalririaID);
            long m_lngGetBaseMedicine(IPrincipal p_objPrincipal, string p_strAssistCode, out DataTable p_dtbMedicine, string p_strHjalririaID);
            /// <summary>
            /// Adds a storage ID to the assist-code lookup. The WithGross and NotZero variants
            /// below share this exact parameter list.
            /// </summary>
            long m_lngGetBaseMedicine(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetBaseMedicineWithGross(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            long m_lngGetBaseMedicineNotZero(IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID);
            /// <summary>
            /// Returns the rate as a double for one medicine type ID.
            /// </summary>
            long m_lngGetGrossProfitRate(IPrincipal p_objPrincipal, string p_strMedicineTypeID, out double p_dblRate, string p_strHjalririaID);
        }
    }
}
