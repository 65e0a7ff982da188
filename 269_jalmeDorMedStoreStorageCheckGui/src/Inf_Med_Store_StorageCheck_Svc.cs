/*
 * Declares the client-side contracts for the storage-check services as six interfaces nested in an
 * internal class that has no state of its own. Each interface carries a ComImport attribute that
 * gives the same DLL file name and the full name of one service class as strings. Most methods
 * take the caller's IPrincipal first and a hjalriria ID string last, return a long, and hand data
 * back through out or ref parameters, usually DataTables or value-object arrays. The few methods
 * that break that pattern are noted where they appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using clsMS_StorageDetail = com.obsania.jalmeDor.ValueObject.clsMS_StorageDetail;

namespace jalmeDor.Med.Store.StorageCheck.Gui
{
   /// <summary>
   /// Serves only as a container for the nested interfaces below; nothing in it holds data or runs
   /// logic.
   /// </summary>
   internal class Inf_Med_Store_StorageCheck_Svc
    {
       /// <summary>
       /// Empty constructor; the class has no fields to set up.
       /// </summary>
       public Inf_Med_Store_StorageCheck_Svc()
       {

       }

	    /// <summary>
	    /// Its nine methods match Inf_clsGetStorageCheckMedicine_Supported_SVC signature for
	    /// signature; only the service class named in the attribute differs.
	    /// </summary>
	    [ComImport("Med.Store.StorageCheck.Svc.dll", "jalmeDor.Med.Store.StorageCheck.Svc.clsGetStorageCheckMedicineSVC")]
		public interface Inf_clsGetStorageCheckMedicineSVC
	    {
			/// <summary>
			/// Range lookups pass begin and end as strings. Each lookup here is scoped by storage
			/// ID and hjalriria ID, returns rows through an out DataTable and reports a long result.
			/// </summary>
			long m_lngGetMedicineBySortNum( IPrincipal p_objPrincipal, string p_strSortBegin, string p_strSortEnd, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			/// <summary>
			/// Same begin/end string pair as the sort-number lookup, applied to medicine codes.
			/// </summary>
			long m_lngGetMedicineByMedicineCode( IPrincipal p_objPrincipal, string p_strMedicineCodeBegin, string p_strMedicineCodeEnd, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			/// <summary>
			/// Takes a single preptype ID rather than a begin/end range.
			/// </summary>
			long m_lngGetMedicineByMedicinePreptype( IPrincipal p_objPrincipal, string p_strMedicinePreptypeID, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetMedicineByMedicineType( IPrincipal p_objPrincipal, string p_strMedicineTypeID, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			/// <summary>
			/// The type IDs arrive in an untyped ArrayList, so nothing at compile time stops a
			/// caller from putting non-string items in it.
			/// </summary>
			long m_lngGetMedicineByMedicineTypeList( IPrincipal p_objPrincipal, ArrayList p_strMedicineTypeIDArr, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			/// <summary>
			/// Rack numbers use the same begin/end string range as sort numbers and codes.
			/// </summary>
			long m_lngGetMedicineByMedicineRackNO( IPrincipal p_objPrincipal, string p_strRackNOBegin, string p_strRackNOEnd, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			/// <summary>
			/// Has no filter beyond storage and hjalriria ID, so the whole storage's medicine comes
			/// back in one table.
			/// </summary>
			long m_lngGetAllMedicine( IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			/// <summary>
			/// Takes no storage ID. The same signature is repeated in
			/// Inf_clsMS_Public_Supported_SVC.
			/// </summary>
			long m_lngGetMedType( IPrincipal p_objPrincipal, out DataTable dtMedType, string p_strHjalririaID );
			/// <summary>
			/// Returns medicine types as a value-object array instead of a DataTable; also repeated
			/// in Inf_clsMS_Public_Supported_SVC.
			/// </summary>
			long m_lngFindAllMedicineType( IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr,string p_strHjalririaID );

	    }
	    
	    /// <summary>
	    /// Declares the same nine methods with the same parameters as the interface above, bound to
	    /// the _Supported_ service class.
	    /// </summary>
	    [ComImport("Med.Store.StorageCheck.Svc.dll", "jalmeDor.Med.Store.StorageCheck.Svc.clsGetStorageCheckMedicine_Supported_SVC")]
		public interface Inf_clsGetStorageCheckMedicine_Supported_SVC
	    {
			long m_lngGetMedicineBySortNum( IPrincipal p_objPrincipal, string p_strSortBegin, string p_strSortEnd, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetMedicineByMedicineCode( IPrincipal p_objPrincipal, string p_strMedicineCodeBegin, string p_strMedicineCodeEnd, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetMedicineByMedicinePreptype( IPrincipal p_objPrincipal, string p_strMedicinePreptypeID, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetMedicineByMedicineType( IPrincipal p_objPrincipal, string p_strMedicineTypeID, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			/// <summary>
			/// Same untyped ArrayList of type IDs as in the interface above.
			/// </summary>
			long m_lngGetMedicineByMedicineTypeList( IPrincipal p_objPrincipal, ArrayList p_strMedicineTypeIDArr, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetMedicineByMedicineRackNO( IPrincipal p_objPrincipal, string p_strRackNOBegin, string p_strRackNOEnd, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetAllMedicine( IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetMedType( IPrincipal p_objPrincipal, out DataTable dtMedType, string p_strHjalririaID );
			long m_lngFindAllMedicineType( IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr,string p_strHjalririaID );

	    }
	    
	    /// <summary>
	    /// Account-detail operations: adding detail rows, marking them invalid and ratifying them.
	    /// </summary>
	    [ComImport("Med.Store.StorageCheck.Svc.dll", "jalmeDor.Med.Store.StorageCheck.Svc.clsMS_AccountSVC")]
	    public interface Inf_clsMS_AccountSVC
	    {
			/// <summary>
			/// m_intInOrOut is a plain int, so the compiler does not limit it to any fixed set of
			/// values.
			/// </summary>
			long m_lngAddNewAccountDetail( IPrincipal p_objPrincipal, clsMS_AccountDetail_VO[] p_objAccountDetailArr, int m_intInOrOut, string p_strHjalririaID );
			/// <summary>
			/// The m_lngSetAccountDetailInvalid overloads differ in how rows are picked: one chitty
			/// ID with a storage, an array of chitty IDs with a storage, one chitty ID narrowed
			/// further, or an array of account-medicine VOs.
			/// </summary>
			long m_lngSetAccountDetailInvalid( IPrincipal p_objPrincipal, string p_strChittyID, string p_strStorageID, string p_strHjalririaID );
			/// <summary>
			/// The Ds variant takes an array of chitty IDs with no storage ID at all.
			/// </summary>
			long m_lngSetDsAccountDetailInvalid( IPrincipal p_objPrincipal, string[] p_strChittyID, string p_strHjalririaID );
			long m_lngSetAccountDetailInvalid( IPrincipal p_objPrincipal, string[] p_strChittyID, string p_strStorageID, string p_strHjalririaID );
			/// <summary>
			/// Narrows one chitty ID by medicine ID, lot number, in-storage ID, valid date and
			/// in-price. The same five values recur in the detailed m_lngDeleteInStorage and
			/// m_lngDeleteOutStorage overloads and in m_mthGetAdjustrice.
			/// </summary>
			long m_lngSetAccountDetailInvalid( IPrincipal p_objPrincipal, string p_strChittyID, string p_strStorageID, string p_strMedicineID, string p_strLotNO, string p_strInStorageID, DateTime p_dtmValidDate, double p_dblInPrice, string p_strHjalririaID );
			long m_lngSetAccountDetailInvalid( IPrincipal p_objPrincipal, clsMS_AccountMedicine_VO[] p_objMedicineArr, string p_strHjalririaID );
			/// <summary>
			/// Each ratify call carries the employee ID and account date. Overloads select rows by
			/// one chitty ID with a storage, or by a chitty array with a storage.
			/// </summary>
			long m_lngRatifyAccountDetail( IPrincipal p_objPrincipal, string p_strChittyID, string p_strStorageID, string p_strEmpID, DateTime p_dtmAccountDate, string p_strHjalririaID );    
			/// <summary>
			/// Like the Ds invalidation call, this takes chitty IDs without a storage ID.
			/// </summary>
			long m_lngRatifyDsAccountDetail( IPrincipal p_objPrincipal, string[] p_strChittyIDArr, string p_strEmpID, DateTime p_dtmAccountDate, string p_strHjalririaID );	
			long m_lngRatifyAccountDetail( IPrincipal p_objPrincipal, string[] p_strChittyIDArr, string p_strStorageID, string p_strEmpID, DateTime p_dtmAccountDate, string p_strHjalririaID );	
			/// <summary>
			/// Selects rows by a long[] of series IDs instead of chitty IDs.
			/// </summary>
			long m_lngRatifyAccountDetailBySeriesID( IPrincipal p_objPrincipal, long[] p_intSeriesIDArr, string p_strEmpID, DateTime p_dtmAccountDate, string p_strHjalririaID );	
		}
        
	    /// <summary>
	    /// Shared lookups for sequences, settings, names, prices, departments, employees and
	    /// base-medicine searches.
	    /// </summary>
	    [ComImport("Med.Store.StorageCheck.Svc.dll", "jalmeDor.Med.Store.StorageCheck.Svc.clsMS_Public_Supported_SVC")]
	    public interface Inf_clsMS_Public_Supported_SVC
        {
			/// <summary>
			/// Neither sequence call takes a hjalriria ID. A sequence is requested by name and
			/// delivered through an out long.
			/// </summary>
			long m_lngGetSequence( IPrincipal p_objPrincipal, string p_strSEQName,out long p_lngSEQ );
			/// <summary>
			/// Requests p_intNum values from the named sequence and returns them together in one
			/// out array.
			/// </summary>
			long m_lngGetSequenceArr( IPrincipal p_objPrincipal, string p_strSEQName,int p_intNum,out long[] p_lngSEQArr );
			long m_lngGetVendor( IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID );
			long m_lngGetManufacturer( IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID );
			long m_lngGetMedicinePreptype( IPrincipal p_objPrincipal, out clsMedicinePrepType_VO[] p_objMPVO, string p_strHjalririaID );
			long m_lngGetStorageMedicineType( IPrincipal p_objPrincipal,string p_strStorageID, out clsMS_MedicineType_VO[] p_objMTVO, string p_strHjalririaID );
			/// <summary>
			/// Reads one setting by ID into an int. The next overload reads a list of IDs and
			/// returns a dictionary with string keys and int values.
			/// </summary>
			long m_lngGetSysSetting( IPrincipal p_objPrincipal, string p_strSetID,out int p_intSet, string p_strHjalririaID );
			long m_lngGetSysSetting( IPrincipal p_objPrincipal, List<string> p_glstSettingID,out Dictionary<string,int> p_gdicResult, string p_strHjalririaID );
			long m_lngGetMedStore( IPrincipal p_objPrincipal, out clsMS_MedStore[] p_objMedStoreArr, string p_strHjalririaID );
			/// <summary>
			/// m_strID is passed by ref, so the value the caller supplies reaches the service and
			/// whatever the service leaves in it is read back. The overload further down has the
			/// same shape without the store short name and short key.
			/// </summary>
			long m_lngGetNewIdByName( IPrincipal p_objPrincipal, string m_strTabName, string m_strColName, string m_strMedStoreShortName, DateTime m_datLike, string p_strShortKey, ref string m_strID, string p_strHjalririaID );
			long m_lngGetStoreRoomName( IPrincipal p_objPrincipal, string p_strStoreRoomID,out string p_strStoreRoomName, string p_strHjalririaID );
			long m_lngGetStorageShortCode( IPrincipal p_objPrincipal, string m_strStorageid,out string m_strStorageShortCode, string p_strHjalririaID );
			long m_lngGetSysParaByID( IPrincipal p_objPrincipal, string m_strParaCode,out string m_strParaValue, string p_strHjalririaID );
			/// <summary>
			/// p_intType is a plain int chosen by the caller, and the rows come back in a
			/// DataTable.
			/// </summary>
			long m_lngGetStoragePack( IPrincipal p_objPrincipal, string p_strStorageID, int p_intType, out DataTable p_dtbDate, string p_strHjalririaID );
			long m_lngGetSysParm( IPrincipal p_objPrincipal, string p_strCode, out string p_strParm, string p_strHjalririaID );
			long m_mthGetExportDept( IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID );
			long m_mthGetAccountperiodTime( IPrincipal p_objPrincipal, string p_strStorageID, out DateTime datAccountperiodTime, string p_strHjalririaID );
			long m_lngGetAccount( IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmQueryDate, out string p_strQueryAccount, string p_strHjalririaID );
			/// <summary>
			/// Takes the five-value set (medicine, lot, in-storage ID, valid date, in-price) plus a
			/// second date. Its answer comes back as a bool out parameter.
			/// </summary>
			long m_mthGetAdjustrice( IPrincipal p_objPrincipal, string medicineid_chr, string lotno_vchr, string instorageid_vchr, DateTime p_dtmValiDate, double p_dblInPrice, DateTime datNewdate, out bool p_dblAdjustrice, string p_strHjalririaID );
			long m_lngGetMedicineName( IPrincipal p_objPrincipal, string p_strMedicineID,out string p_strMedicineName, string p_strHjalririaID );
			long m_lngGetMedicineSpec( IPrincipal p_objPrincipal, string p_strMedicineID,out string p_strMedicineSpec, string p_strHjalririaID );
			long m_lngGetNewIdByName( IPrincipal p_objPrincipal, string m_strTabName, string m_strColName, DateTime m_datLike, ref string m_strID, string p_strHjalririaID );
			long m_mthGetImpExpTypeInfo( IPrincipal p_objPrincipal, out DataTable m_dtImpExpType, string p_strHjalririaID );
			long m_lngGetTypeCodeByName( IPrincipal p_objPrincipal, int p_intFlag, string p_strTypeName, out int p_intTypeCode, string p_strHjalririaID );
			/// <summary>
			/// The type code is passed as a string here, while m_lngGetTypeCodeByName returns it as
			/// an int.
			/// </summary>
			long m_lngGetTypeNameByID( IPrincipal p_objPrincipal, int p_intFlag, string p_intTypeCode, out string p_strTypeName, string p_strHjalririaID );
			long m_lngGetDeptIDForStorage( IPrincipal p_objPrincipal, string p_intStorageID,out string p_strDeptID, string p_strHjalririaID );
			long m_lngGetDeptIDForStore( IPrincipal p_objPrincipal, string p_intStorageID,out string p_strDeptID, string p_strHjalririaID );
			long m_lngGetDrugStoreRoomName( IPrincipal p_objPrincipal, string p_strStoreRoomID,out string p_strStoreRoomName, string p_strHjalririaID );
			long m_lngGetStorageRoomName( IPrincipal p_objPrincipal, string p_strStoreRoomID,out string p_strStoreRoomName, string p_strHjalririaID );
			/// <summary>
			/// Looks up a status by a bill kind given as an int and a sequence number given as a
			/// long.
			/// </summary>
			long m_lngCheckStatus( IPrincipal p_objPrincipal, int p_intBill, long p_lngSeq,out int p_intStatus, string p_strHjalririaID );
			long m_lngGetExportDeptForDrugStore( IPrincipal p_objPrincipal, out DataTable p_dtbVendor, string p_strHjalririaID );
			/// <summary>
			/// These two clock calls take neither a principal nor a hjalriria ID.
			/// </summary>
			long m_lngGetSystemDateTime( out DateTime p_dtmSysDate );
			long m_lngGetCurrentDateTime( out DateTime p_dtmCurrentDateTime );
			/// <summary>
			/// Retail price comes back as a decimal, while m_lngGetWholeSalePrice below returns a
			/// double, so callers that mix the two must convert.
			/// </summary>
			long m_lngGetRetailPrice( IPrincipal p_objPrincipal, string p_strMedicineID ,out decimal p_dcmPrice, string p_strHjalririaID );
			long m_lngCheckIsHjalriria( IPrincipal p_objPrincipal, string p_strDrugStoreID ,out bool p_blnIsHjalriria, string p_strHjalririaID );
			long m_lngCheckIsHjalririaByDeptId( IPrincipal p_objPrincipal, string p_strDeptID ,out bool p_blnIsHjalriria, string p_strHjalririaID );
			long m_lngGetWholeSalePrice( IPrincipal p_objPrincipal, string p_strMedicineID,out double p_dblWSP, string p_strHjalririaID );
			/// <summary>
			/// Takes no principal, only the detail array and the hjalriria ID.
			/// </summary>
			long m_lngGetMedicineGross( clsMS_AccountDetail_VO[] p_objAccountDetailArr, out DataTable dtResult, string p_strHjalririaID );
			/// <summary>
			/// Returns a double rather than a long status and takes no hjalriria ID, so there is no
			/// status code to check.
			/// </summary>
			double m_dblGetMedicineGrossForTable( DataTable p_dtSource, string p_strStorage, string p_strMedID, double p_dblNetAmount, int p_intType );
			/// <summary>
			/// Returns its answer as a bool directly, with no long status and no principal; the
			/// price is a decimal.
			/// </summary>
			bool m_blnCheckHasGross( string p_strMedicineID,string p_strLotno,string p_strStorageID,decimal p_dblPrice, string p_strHjalririaID );
			/// <summary>
			/// Takes no principal. The existence check is reported through blnExists, separate from
			/// the long result.
			/// </summary>
			long m_lngGetMedStorage( string p_strStorageID, string p_strDeptID, out bool blnExists, string p_strHjalririaID );
			long m_lngGetEmpByDept( IPrincipal p_objPrincipal, string p_strSearchText, List<string> p_glstDept, out DataTable p_dtbDate, string p_strHjalririaID );
			/// <summary>
			/// Compares an input price with the drug-store retail price and reports both a
			/// difference flag and the drug-store price.
			/// </summary>
			long m_lngGetDrugStoreRetailPrice( IPrincipal p_objPrincipal, string p_strMedicineID, decimal p_dcmInputPrice, out bool p_blnDrugStoreDiff, out double p_dblDrugStorePrice, string p_strHjalririaID );
			/// <summary>
			/// This overload adds a department ID and returns a list of message strings instead of
			/// the price.
			/// </summary>
			long m_lngGetDrugStoreRetailPrice( IPrincipal p_objPrincipal, string p_strMedicineID, decimal p_dcmInputPrice, string p_strDeptID, out List<string> p_glstMessage, out bool p_blnDrugStoreDiff, string p_strHjalririaID );
			long m_lngGetQueryPharma( out DataTable dtbResult, string p_strHjalririaID );
			/// <summary>
			/// Returns the summed real gross for one medicine in one storage as a double.
			/// </summary>
			long m_lngGetCurrentRealGross( IPrincipal p_objPrincipal, string p_strStorageID, string p_strMedicineID, out double p_dblAllRealGross, string p_strHjalririaID );
			long m_lngExcelPopedom( string p_strName, out DataTable p_dtResult, string p_strHjalririaID );
			/// <summary>
			/// Overload of m_lngGetStoreRoomName that takes no room ID and no principal and returns
			/// a whole table.
			/// </summary>
			long m_lngGetStoreRoomName( out DataTable p_dtResult, string p_strHjalririaID );
			long m_lngQueryDeptdesc( out DataTable p_dtResult, string p_strHjalririaID );
			/// <summary>
			/// Returns void, so there is no status to check; the name arrives only through the out
			/// parameter.
			/// </summary>
			void m_mthGetNameByEmpId( string p_strEmpId, out string p_strEmpName, string p_strHjalririaID );
			/// <summary>
			/// Reports through p_blnFinished, separate from the long status.
			/// </summary>
			long m_mthCheckFinishedAccount( IPrincipal p_objPrincipal, string p_strStorageID,out bool p_blnFinished, string p_strHjalririaID );
			long m_lngGetMedicineroomnamebyMedicinetypeid( string p_strMedicinetypeid,out string p_strMedicineroomname, string p_strHjalririaID );
			/// <summary>
			/// Returns two values at once: the director's name and ID.
			/// </summary>
			long m_lngGetDirectorName( IPrincipal p_objPrincipal, out string p_strDirectorName,out string p_strDirectorid, string p_strHjalririaID );
			long m_lngGetTopPriceInfo( IPrincipal p_objPrincipal, out DataTable p_dtbTopPriceInfo, string p_strHjalririaID );
			long m_lngGetMedPrintName( IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strPrintName, string p_strHjalririaID );
			/// <summary>
			/// Takes a free search string; the InDept variant below narrows the same search to one
			/// department ID. Neither takes a principal.
			/// </summary>
			long m_lngGetEmpArrByIDOrNameLike( string p_strSome, out DataTable p_dtbValue, string p_strHjalririaID );
			long m_lngGetEmpArrByIDOrNameLikeInDept( string p_strDeptID, string p_strSome, out DataTable p_dtbValue, string p_strHjalririaID );
			long m_lngGetEmp(string p_strEmpID,out DataTable p_dt, string p_strHjalririaID);
			/// <summary>
			/// p_strSet is passed through as given, and the answer comes back in p_blnHasRole.
			/// </summary>
			long m_lngCheckEmpHasRole(string p_strEmpID, string p_strSet, out bool p_blnHasRole, string p_strHjalririaID);
			/// <summary>
			/// Same signature as the method of this name in both check-medicine interfaces.
			/// </summary>
			long m_lngGetMedType( IPrincipal p_objPrincipal, out DataTable dtMedType, string p_strHjalririaID );
			long m_lngFindAllMedicineType( IPrincipal p_objPrincipal, out clsMedicineType_VO[] p_objResultArr,string p_strHjalririaID );
			/// <summary>
			/// Searches by assist code alone. The next overload adds a storage ID, and the
			/// WithGross and NotZero variants share that second signature, differing only in name.
			/// </summary>
			long m_lngGetBaseMedicine( IPrincipal p_objPrincipal, string p_strAssistCode, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetBaseMedicine( IPrincipal p_objPrincipal, string p_strAssistCode,string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetBaseMedicineWithGross( IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetBaseMedicineNotZero( IPrincipal p_objPrincipal, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID );
	    }
	    
	    /// <summary>
	    /// Write side of a storage check: creating, modifying, committing, accounting and deleting
	    /// checks and their details.
	    /// </summary>
	    [ComImport("Med.Store.StorageCheck.Svc.dll", "jalmeDor.Med.Store.StorageCheck.Svc.clsStorageCheckSVC")]
		public interface Inf_clsStorageCheckSVC
	    {
			/// <summary>
			/// The main VO is passed by ref, so any changes the service makes to it are visible to
			/// the caller after the call.
			/// </summary>
			long m_lngAddNewStorageCheckMain( IPrincipal p_objPrincipal,ref clsMS_StorageCheck_VO p_objSCVO, string p_strHjalririaID );
			/// <summary>
			/// Sequence numbers for the added details come back through the out long[].
			/// </summary>
			long m_lngAddNewStorageCheckDetail( IPrincipal p_objPrincipal, clsMS_StorageCheckDetail_VO[] p_objDetailVO,out long[] p_lngSEQArr, string p_strHjalririaID );
			long m_lngMofifyStorageCheck( IPrincipal p_objPrincipal, clsMS_StorageCheck_VO p_objSCVO, string p_strHjalririaID );
			long m_lngModifyStorageCheckDetail( IPrincipal p_objPrincipal, clsMS_StorageCheckDetail_VO[] p_objDetailVO, string p_strHjalririaID );
			/// <summary>
			/// Identifies the check by its sequence number rather than a check ID.
			/// </summary>
			long m_lngSetCommitUser( IPrincipal p_objPrincipal, string p_strEmpID, long p_lngSeq, string p_strHjalririaID );
			/// <summary>
			/// This overload marks several checks by storage and an array of check IDs; the next
			/// one marks a single check by sequence number.
			/// </summary>
			long m_lngSetAccountUser( IPrincipal p_objPrincipal, string p_strEmpID,  DateTime p_dtmAccountDate, string p_strStorageID, string[] p_strCheckIDArr, string p_strHjalririaID );
			long m_lngSetAccountUser( IPrincipal p_objPrincipal, string p_strEmpID,  DateTime p_dtmAccountDate, long p_lngSeq, string p_strHjalririaID );
			/// <summary>
			/// In and out amounts are updated by detail sequence with a double amount.
			/// </summary>
			long m_lngModifyInAmount( IPrincipal p_objPrincipal, long p_lngSEQ, double p_dblAmount, string p_strHjalririaID );
			long m_lngModifyOutAmount( IPrincipal p_objPrincipal, long p_lngSEQ, double p_dblAmount, string p_strHjalririaID );
			/// <summary>
			/// Each save takes exactly one main VO and one detail VO.
			/// </summary>
			long m_lngSaveCheckToInStorage( IPrincipal p_objPrincipal, clsMS_InStorage_VO p_objInMain, clsMS_InStorageDetail_VO p_objSufCheckDetail, string p_strHjalririaID );
			long m_lngSaveCheckToOutStorage( IPrincipal p_objPrincipal, clsMS_OutStorage_VO p_objOutMain, clsMS_OutStorageDetail_VO p_objOutDetail, string p_strHjalririaID );
			/// <summary>
			/// Deletes by check ID alone; the overload below narrows the deletion by the five-value
			/// set of medicine, lot, in-storage ID, valid date and in-price.
			/// </summary>
			long m_lngDeleteInStorage( IPrincipal p_objPrincipal,string p_strCheckID, string p_strHjalririaID );
			long m_lngDeleteInStorage( IPrincipal p_objPrincipal,string p_strCheckID,string p_strMedicineID, string p_strLotNO, string p_strInStorageID, DateTime p_dtmValiDate, double p_dblInPrice, string p_strHjalririaID );
			long m_lngDeleteOutStorage( IPrincipal p_objPrincipal,string p_strCheckID, string p_strHjalririaID );
			long m_lngDeleteOutStorage( IPrincipal p_objPrincipal,string p_strCheckID,string p_strMedicineID, string p_strLotNO, string p_strInStorageID, DateTime p_dtmValiDate, double p_dblInPrice, string p_strHjalririaID );
			/// <summary>
			/// clsMS_StorageDetail here and below is the using alias, so it resolves to the
			/// com.obsania.jalmeDor.ValueObject type even if an imported namespace has a type of
			/// the same name.
			/// </summary>
			long m_lngAddStorageDetailGross( IPrincipal p_objPrincipal, clsMS_StorageDetail[] p_objOutArr, string p_strHjalririaID );
			long m_lngDeleteStorageCheckDetail( IPrincipal p_objPrincipal, long p_lngSEQ,string p_strHjalririaID );
			long m_lngDeleteStorageCheck( IPrincipal p_objPrincipal, long p_lngSEQ, string p_strHjalririaID );
			long m_lngDeleteStorageCheckSub( IPrincipal p_objPrincipal, long p_lngSEQ, string p_strHjalririaID );
			/// <summary>
			/// Sets a caller-chosen int status on every row that the main sequence number selects.
			/// </summary>
			long m_lngUpdateStorageDetailStatusByMainSEQ( IPrincipal p_objPrincipal, int p_intStatus, long p_lngMainSEQ, string p_strHjalririaID );
			long m_lngUpdateStorageGross( IPrincipal p_objPrincipal, string[] p_strMedicineIDArr, string p_strStorageID, string p_strHjalririaID );
			/// <summary>
			/// Takes everything a commit needs in one call: the main sequence, both check-detail
			/// arrays, storage details, medicine IDs, committer, dates, check and creator IDs,
			/// storage, and the p_blnIsImmAccount flag.
			/// </summary>
			long m_lngCommitStorageCheck( IPrincipal p_objPrincipal,long p_lngMainSEQ, clsMS_StorageCheckDetail_VO[] p_objDefCheckDetail, clsMS_StorageCheckDetail_VO[] p_objSufCheckDetail,
					clsMS_StorageDetail[] p_objStDetail,string[] p_strMedicineIDArr, string p_strEmpID,DateTime p_dtmCommitDate, string p_strCheckID, string p_strCreatorID,
				   DateTime p_dtmCheckDate,string p_strStorageID,bool p_blnIsImmAccount, string p_strHjalririaID );
			/// <summary>
			/// Unlike m_lngSaveCheckToOutStorage, this pairs one out-storage main with an array of
			/// check details.
			/// </summary>
			long m_lngSaveCheckToOutStorageOne( IPrincipal p_objPrincipal, clsMS_OutStorage_VO p_objOutMain, clsMS_StorageCheckDetail_VO[] p_objSufCheckDetail, string p_strHjalririaID );
			long m_lngInAccount( IPrincipal p_objPrincipal,long p_lngMainSEQ,string p_strCheckID, string p_strEmpID,DateTime p_dtmAccountDate, string p_strStorage, string p_strHjalririaID );
			/// <summary>
			/// The main VO is passed by ref and new sub-sequence numbers come back through the out
			/// array. p_blnIsAddNew and p_blnIsCommit let one call both save and commit.
			/// </summary>
			long m_lngSaveStorageCheck( IPrincipal p_objPrincipal, ref clsMS_StorageCheck_VO p_objMain, clsMS_StorageDetail[] p_objOldStDetial, clsMS_StorageCheckDetail_VO[] p_objModifyDetaiArr, clsMS_StorageCheckDetail_VO[] p_objNewDetailArr,
				clsMS_StorageCheckDetail_VO[] p_objDefCheckDetail, clsMS_StorageCheckDetail_VO[] p_objSufCheckDetail, clsMS_StorageDetail[] p_objStDetail, string[] p_strMedicineIDArr, string p_strEmpID,string p_strStorageID, bool p_blnIsAddNew, bool p_blnIsCommit, out long[] p_lngNewSubSEQArr,string p_strHjalririaID );
			/// <summary>
			/// Takes the check ID, one sub sequence and the affected storage details, with
			/// p_blnIsCommit passed alongside.
			/// </summary>
			long m_lngDeleteStorageCheckMedicine( IPrincipal p_objPrincipal, clsMS_StorageDetail[] p_objMedicneSt, string p_strCheckID, long p_lngSubSEQ, bool p_blnIsCommit, string p_strHjalririaID );

    	}
    	
    	/// <summary>
    	/// Read side of a storage check: listing checks and details, in/out medicine, results, and
    	/// pre-check tests for unaudited data, bills and the account period.
    	/// </summary>
    	[ComImport("Med.Store.StorageCheck.Svc.dll", "jalmeDor.Med.Store.StorageCheck.Svc.clsStorageCheck_Supported_SVC")]
		public interface Inf_clsStorageCheck_Supported_SVC
	    {
			/// <summary>
			/// Lists checks for one storage between a start and an end date.
			/// </summary>
			long m_lngGetStorageCheck( IPrincipal p_objPrincipal, DateTime m_dtmStarDate, DateTime m_dtmEndDate, string p_strStorageID,out DataTable p_dtbStorageCheck, string p_strHjalririaID );
			/// <summary>
			/// Returns two tables from one main sequence number: p_dtbDetailTrue and the check
			/// detail.
			/// </summary>
			long m_lngGetStorageCheck_detail( IPrincipal p_objPrincipal, long p_lngMainSEQ,out DataTable p_dtbDetailTrue,out DataTable p_dtbStorageCheck_detail, string p_strHjalririaID );
			long m_lngGetLatestCheckID( IPrincipal p_objPrincipal,out string p_strID, string p_strHjalririaID );
			long m_lngGetHasOutCheckMedicine( IPrincipal p_objPrincipal,string p_strCheckID,out DataTable p_dtbOut, string p_strHjalririaID );
			long m_lngGetInCheckMedicine( IPrincipal p_objPrincipal, string p_strCheckID,out DataTable p_dtbIn, string p_strHjalririaID );
			long m_lngGetOutCheckMedicine( IPrincipal p_objPrincipal, string p_strCheckID,out DataTable p_dtbIn, string p_strHjalririaID );
			/// <summary>
			/// This overload finds results by check ID string; the next one uses the long sequence
			/// number.
			/// </summary>
			long m_lngGetCheckResult( IPrincipal p_objPrincipal, string p_strCheckID, out DataTable p_dtbResult, string p_strHjalririaID );
			long m_lngGetCheckResult( IPrincipal p_objPrincipal,long p_lngSEQ, out DataTable p_dtbResult, string p_strHjalririaID );
			long m_lngGetMedicineByMedicineID( IPrincipal p_objPrincipal, string p_strMedicineID, string p_strStorageID,out DataTable p_dtbMedicine, string p_strHjalririaID );
			long m_lngGetStorageCheck_DetailForPrint( IPrincipal p_objPrincipal, long p_lngMainSEQ,out DataTable p_dtbStorageCheck_detail, string p_strHjalririaID );
			/// <summary>
			/// Returns pending in and out data for one storage in two separate tables.
			/// </summary>
			long m_lngCheckUnAuditData( IPrincipal p_objPrincipal, string p_strStorageID,out DataTable p_dtbIn,out DataTable p_dtbOut, string p_strHjalririaID );
			/// <summary>
			/// Takes the same start/end date pair that m_lngGetCurrentAccountDate returns, so the
			/// two calls can be chained.
			/// </summary>
			long m_lngCheckExistTempIn( IPrincipal p_objPrincipal, string p_strDrugStoreID, DateTime p_dtmStartDate, DateTime p_dtmEndDate,out bool p_blnExist, string p_strHjalririaID );
			long m_lngGetCurrentAccountDate( IPrincipal p_objPrincipal, string p_strDrugStoreID,out DateTime p_dtmStartDate,out DateTime p_dtmEndDate, string p_strHjalririaID );
			/// <summary>
			/// Same date pair as m_lngCheckExistTempIn, plus a check ID.
			/// </summary>
			long m_lngCheckExistBill( IPrincipal p_objPrincipal, string p_strDrugStoreID, DateTime p_dtmStartDate, DateTime p_dtmEndDate, string p_strCheckID,out bool p_blnExist, string p_strHjalririaID );
			long m_lngCheckAskBill( IPrincipal p_objPrincipal, string p_strStorageID,out bool p_blnExist, string p_strHjalririaID );
			/// <summary>
			/// Takes no principal, only the storage ID and the hjalriria ID.
			/// </summary>
			long m_lngStorageMedicine(string p_strStorageId,out DataTable p_dtResult, string p_strHjalririaID);
			/// <summary>
			/// These two take nothing besides the principal and the hjalriria ID.
			/// </summary>
			long m_lngUpdateOutStorage( IPrincipal p_objPrincipal, string p_strHjalririaID );
			long m_lngUpdateInStorage( IPrincipal p_objPrincipal, string p_strHjalririaID );

	    }
	    
    }
}
