/*
 * Declares two contracts, each tagged by its attribute with the patient service DLL and a class
 * name. The first covers admission registration, patient and register edits, transfers, bed
 * arrangement and wrapping, holidays, baby registration and cancellation steps. The second covers
 * bed records, occupancy and related lookups. Most members return a long and pass results back
 * through out or ref parameters. A few return void or a VO instead, and some accept caller-built
 * text such as p_strSQL, p_strQueryCondition or p_strSQLUpdate.
 */
using System.Data;
using System.Security.Principal;
using System.Runtime.InteropServices;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ipd.Patient.Gui{
/// <summary>
/// Every member here takes the hjalriria ID as its last argument. A few members also take no
/// principal: m_mthUpdateTransferdetailByID, m_mthCreatTransferVO and m_objUpdateTransferVO.
/// </summary>
[jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsBIHTransferSvc")]
public interface Inf_clsBIHTransferSvc
{
/// <summary>
/// Returns void, so callers get no status value back from this update.
/// </summary>
void m_mthUpdateTransferdetailByID(string p_strRegisterID, string p_strHjalririaID);
/// <summary>
/// Takes a caller-supplied string named p_strSQL and returns the rows through p_dtbRecord.
/// </summary>
long m_lngGetData(IPrincipal p_objPrincipal, string p_strSQL, out DataTable p_dtbRecord, string p_strHjalririaID);
/// <summary>
/// p_strPatientCard is ref, so the caller's value goes in and may come back changed, while
/// p_strPatientID is out only. p_blnIsAuto sits between the record and those outputs.
/// </summary>
long m_lngPatientBaseInfoRegist(IPrincipal p_objPrincipal, clsPatient_VO p_objRecord, bool p_blnIsAuto, out string p_strPatientID, ref string p_strPatientCard, string p_strHjalririaID);
/// <summary>
/// This overload takes the parameter, patient and prepay VOs and passes the register VO by ref. The
/// caller must pass an assigned variable, which the call may replace.
/// </summary>
long m_lngPatientRegister(IPrincipal p_objPrincipal, clsRegisterParameterVO p_objParaVo, clsPatient_VO objPatientVO, clsT_opr_bih_prepay_VO p_objPay, ref clsT_Opr_Bih_Register_VO objBIHVO, string p_strHjalririaID);
/// <summary>
/// This is the explicit overload. It takes four int arguments and four ref strings (patient ID,
/// card, inpatient ID and temp) that travel in and out. p_strPrePayID and p_strREGISTERID_CHR come
/// back as out values, and p_strOriginalRegID is the last input before the hjalriria ID.
/// </summary>
long m_lngPatientRegister(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO, clsT_opr_bih_prepay_VO p_objPay, clsT_Opr_Bih_Register_VO p_objBIHVO, int p_intInPatientCount, int p_intInPatientType, int p_intAutoCardNO, int p_intAutoInPatientID, ref string p_strPatientID, ref string p_strPatientCard, ref string p_strInPatientID, ref string p_strInPatientTemp, out string p_strPrePayID, bool p_blnNeedMiddle, out string p_strREGISTERID_CHR, string p_strOriginalRegID, string p_strHjalririaID);
/// <summary>
/// This takes the same leading arguments as the explicit m_lngPatientRegister overload. It adds the
/// old register ID, the operator and the old register record before the hjalriria ID.
/// </summary>
long m_lngPatientTurntoInHjalriria(IPrincipal p_objPrincipal, clsPatient_VO p_objPatientVO, clsT_opr_bih_prepay_VO p_objPay, clsT_Opr_Bih_Register_VO p_objBIHVO, int p_intInPatientCount, int p_intInPatientType, int p_intAutoCardNO, int p_intAutoInPatientID, ref string p_strPatientID, ref string p_strPatientCard, ref string p_strInPatientID, ref string p_strInPatientTemp, out string p_strPrePayID, bool p_blnNeedMiddle, out string p_strREGISTERID_CHR, string p_strOldRegisterID, string p_strOperator, clsT_Opr_Bih_Register_VO p_objOldRegister, string p_strHjalririaID);
/// <summary>
/// Takes only a register ID. The longer m_lngPatientTurntoInHjalriria above and
/// m_lngTurntoInHjalriria further down carry full records.
/// </summary>
long m_lngTurntoInHjalririaLeave(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);
long m_lngModifyPatientInfo(IPrincipal p_objPrincipal, clsPatient_VO p_objRecord, string p_strHjalririaID);
/// <summary>
/// Returns the new record's ID through p_strRecordID, which comes before the register VO. The
/// ByInpatientID variant below has an identical signature.
/// </summary>
long m_lngAddNewRegister(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID);
long m_lngAddNewRegisterByInpatientID(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID);
long m_lngAddRegisterDetail(IPrincipal p_objPrincipal, clsPatient_VO p_objRecord, string p_strHjalririaID);
long m_lngAddNewHisEmrRrelation(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID);
/// <summary>
/// Produces a transfer VO from a register VO through an out parameter. m_objUpdateTransferVO below
/// returns its VO instead.
/// </summary>
void m_mthCreatTransferVO(clsT_Opr_Bih_Register_VO objBIHVO, out clsT_Opr_Bih_Transfer_VO objPatientVO, string p_strHjalririaID);
clsT_Opr_Bih_Transfer_VO m_objUpdateTransferVO(clsT_Opr_Bih_Transfer_VO objPatientVO, string p_strHjalririaID);
/// <summary>
/// NewFlag is a plain bool placed between the transfer VO and the hjalriria ID.
/// </summary>
long m_lngAddTransFast(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, bool NewFlag, string p_strHjalririaID);
long m_lngAddNewPrePay(IPrincipal p_objPrincipal, clsT_opr_bih_prepay_VO p_objRecord, out string p_strRecordID, string p_strHjalririaID);
/// <summary>
/// This is the only member here whose name lacks an m_ prefix, though it still returns a long and
/// takes the principal first.
/// </summary>
long AddNewPatientState(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO p_objRecord, string p_strHjalririaID);
long m_lngAddNewPatientPayNO(IPrincipal p_objPrincipal, string p_strPatientID, string p_strPayTypeID, string p_strNO, string p_strHjalririaID);
long m_lngUpdateApplyInfo(IPrincipal p_objPrincipal, string p_strMZIApplyID, string m_strMODIFY_DAT, string p_strHjalririaID);
/// <summary>
/// Returns both a register ID and a patient ID through out parameters. m_lngChangeBabyRegister
/// below takes the same two VOs without those outputs.
/// </summary>
long m_lngBabyRegister(IPrincipal p_objPrincipal, clsPatient_VO objPatientVO, clsT_Opr_Bih_Register_VO objBIHVO, out string p_strResterID, out string p_strPatientId, string p_strHjalririaID);
long m_lngGetDeptIDbyNurseID(IPrincipal p_objPrincipal, string p_strNurseID, out string p_strDeptID, out string p_strDeptName, string p_strHjalririaID);
long m_lngChangeBabyRegister(IPrincipal p_objPrincipal, clsPatient_VO objPatientVO, clsT_Opr_Bih_Register_VO objBIHVO, string p_strHjalririaID);
long m_lngCancleBeInHjalriria(IPrincipal p_objPrincipal, clsBIHpatientVO p_objRecord, string p_strHjalririaID);
/// <summary>
/// p_intFlag precedes the patient and register VOs, and p_objRecordLogArr passes an array of
/// clsPatientInfLog entries after them.
/// </summary>
long m_lngEditRegister(IPrincipal p_objPrincipal, int p_intFlag, clsPatient_VO p_objPatientVO, clsT_Opr_Bih_Register_VO p_objRegisterVO, clsPatientInfLog[] p_objRecordLogArr, string p_strHjalririaID);
/// <summary>
/// Diagnoses arrive as a list of string key/value pairs, followed by the employee ID and name.
/// </summary>
long m_lngEditOutDiagnose(IPrincipal p_objPrincipal, string p_strRegisterID, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string,string>> p_lstDiag, string p_strEmpID, string p_strEmpName, string p_strHjalririaID);
long m_lngModifyRegisterDetial(IPrincipal p_objPrincipal, string p_strRegisterID, clsPatient_VO p_objRecord, string p_strHjalririaID);
long m_lngAddNewBed(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_Bse_Bed_VO p_objRecord, string p_strHjalririaID);
long m_lngModefyBedByID(IPrincipal p_objPrincipal, clsT_Bse_Bed_VO p_objRecord, string p_strHjalririaID);
long m_lngDeleteBedInfoByByBedID(IPrincipal p_objPrincipal, string p_Bedid_chr, string p_strHjalririaID);
/// <summary>
/// Two overloads share this name. The second also takes the register VO after the transfer VO.
/// </summary>
long m_lngArrangeBed(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);
long m_lngArrangeBed(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, clsT_Opr_Bih_Register_VO p_objRegisterVO, string p_strHjalririaID);
long m_lngModifyRegInfo(IPrincipal p_objPrincipal, clsT_Opr_Bih_Register_VO objPatientVO, string p_strHjalririaID);
long m_lngTurnOut(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);
long m_lngUnDoTurnOut(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);
long m_lngTurnBed(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord, string p_strHjalririaID);
long m_lngWarpBed(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strBedID, string p_strOperateID, string p_strHjalririaID);
/// <summary>
/// Takes only the bed and operator IDs. m_lngUndoWarpBedByRegID further down works from a register
/// ID instead, and m_lngCancelWrapBed takes the register ID alone.
/// </summary>
long m_lngUndoWarpBed(IPrincipal p_objPrincipal, string p_strBedID, string p_strOperateID, string p_strHjalririaID);
long m_lngHoliday(IPrincipal p_objPrincipal, clsHolidayRecord_VO p_objRecord, string p_strHjalririaID);
long m_lngUndoHoliday(IPrincipal p_objPrincipal, clsHolidayRecord_VO p_objRecord, string p_strHjalririaID);
long m_lngCancelWrapBed(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);
long m_lngUndoWarpBedByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperateID, string p_strHjalririaID);
long m_lngCopyPatientCharge(IPrincipal p_objPrincipal, string m_strOrgRegister, string m_strNewRegister, string empID, string p_strHjalririaID);
long m_lngUpdateMiddleTableStatus(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strHjalririaID);
/// <summary>
/// This is separate from m_lngPatientTurntoInHjalriria above. It takes the new register ID, a leave
/// VO and an employee ID.
/// </summary>
long m_lngTurntoInHjalriria(IPrincipal p_objPrincipal, string m_strNewRegisterID, clsT_Opr_Bih_Leave_VO objPatientVO, string m_strEmpID, string p_strHjalririaID);
long m_lngQueryInPatientIDHasUsed(IPrincipal p_objPrincipal, string p_strInPatientID, out int p_intUsed, string p_strHjalririaID);
/// <summary>
/// Reports its outcome through blnResult as well as the long return. m_lngVerifyCancelTrunIn below
/// reports an int and takes a department ID, where this one takes a bed ID and an operator ID.
/// </summary>
long m_lngCancelTrunIn(IPrincipal p_objPrincipal, string p_strRegID, string p_strBedID, string p_strOpratorID, out bool blnResult, string p_strHjalririaID);
long m_lngVerifyCancelTrunIn(IPrincipal p_objPrincipal, string p_strRegID, string p_strDeptID, out int intResult, string p_strHjalririaID);
/// <summary>
/// This is the only member here where the hjalriria ID is an output rather than an input.
/// </summary>
long m_lngGetHjalririaID(IPrincipal p_objPrincipal, out string p_strHjalririaID);
/// <summary>
/// Keyed by a patient ID rather than a register ID.
/// </summary>
long m_lngUpdatePatTypeToMzType(IPrincipal p_objPrincipal, string p_strPatientId, string p_strHjalririaID);
}

/// <summary>
/// As with the transfer contract, every member takes the hjalriria ID last.
/// </summary>
[jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsBedManageSvc")]
public interface Inf_clsBedManageSvc
{
/// <summary>
/// Takes a status int for one bed ID. m_lngModifyBedByAreaIDCode below addresses the bed by area ID
/// and code instead.
/// </summary>
long m_lngModifyBedByBedID(IPrincipal p_objPrincipal, string p_strBedid_chr, int p_intStatus_int, string p_strHjalririaID);
long m_lngModifyBedByAreaIDCode(IPrincipal p_objPrincipal, string p_strAreaID_chr, string p_strCode_chr, int p_intStatus_int, string p_strHjalririaID);
long m_lngModifyBedInfoByVo(IPrincipal p_objPrincipal, string p_strBEDID_CHR, clsT_Bse_Bed_VO p_objRecord, string p_strHjalririaID);
long m_lngGetAllBedInfo(IPrincipal p_objPrincipal, out clsT_Bse_Bed_VO[] p_objResultArr, string p_strHjalririaID);
/// <summary>
/// This is the first of three overloads and takes only the area ID. The next one adds a p_strStatus
/// string before the output array.
/// </summary>
long m_lngGetBedInfoByAreaID(IPrincipal p_objPrincipal, string p_strAreaid_chr, out clsT_Bse_Bed_VO[] p_objResultArr, string p_strHjalririaID);
long m_lngGetBedInfoByAreaID(IPrincipal p_objPrincipal, string p_strAreaid_chr, string p_strStatus, out clsT_Bse_Bed_VO[] p_objResultArr, string p_strHjalririaID);
/// <summary>
/// This matches the overload above plus a bool before the hjalriria ID. Positional callers must keep
/// that order.
/// </summary>
long m_lngGetBedInfoByAreaID(IPrincipal p_objPrincipal, string p_strAreaid_chr, string p_strStatus, out clsT_Bse_Bed_VO[] p_objResultArr, bool seach, string p_strHjalririaID);
/// <summary>
/// Returns a single bed VO rather than an array, located by area ID plus code.
/// </summary>
long m_lngGetBedInfoByAreaIDAndCode(IPrincipal p_objPrincipal, string p_strAreaID_chr, string p_strCode_chr, out clsT_Bse_Bed_VO p_objResult, string p_strHjalririaID);
long m_lngDeptIDToName(IPrincipal p_objPrincipal, string p_strID, out string p_strName, string p_strHjalririaID);
/// <summary>
/// Filters by a caller-supplied condition string rather than by an ID.
/// </summary>
long m_lngGetBedInfo(IPrincipal p_objPrincipal, string p_strQueryCondition, out clsT_Bse_Bed_VO[] p_objResultArr, string p_strHjalririaID);
/// <summary>
/// Takes an update statement string from the caller and has no output besides its long return.
/// </summary>
long m_lngModifyBedInfo(IPrincipal p_objPrincipal, string p_strSQLUpdate, string p_strHjalririaID);
long m_lngGetSpChargeItemIDType(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
long m_lngGetPatientRegisterInfoByID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);
long m_lngGetBedInfoByID(IPrincipal p_objPrincipal, string p_strBedID, out clsT_Bse_Bed_VO p_objResult, string p_strHjalririaID);
long m_lngGetAreaInfoByID(IPrincipal p_objPrincipal, string p_strAreaID, out clsT_BSE_DEPTDESC_VO p_objResult, string p_strHjalririaID);
long m_lngGetPatientCareInfo(IPrincipal p_objPrincipal, string p_strResgisterID, out DataTable dtbResult, string p_strHjalririaID);
long m_lngGetPatientLastestTransferInfo(IPrincipal p_objPrincipal, string strResgisterID, out DataTable p_dtbResult, string p_strHjalririaID);
/// <summary>
/// This and m_lngDelOccupyBedByRegisterID below have identical signatures and differ only in name,
/// so callers pick between them by name alone.
/// </summary>
long m_lngDelPatientOccupyBedByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);
long m_lngDelOccupyBedByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);
/// <summary>
/// Looks up by register ID. m_lngQueryPatientInfoByOccupiedBedid below goes the other way, starting
/// from a bed ID.
/// </summary>
long m_lngQueryOccupyBed(IPrincipal p_objPrincipal, string p_strRegisterid, out DataTable dtbResult, string p_strHjalririaID);
long m_lngQueryPatientInfoByOccupiedBedid(IPrincipal p_objPrincipal, string Bedid, out DataTable dtbResult, string p_strHjalririaID);
/// <summary>
/// Also takes an employee ID, while m_lngClearBedInfo below takes the register ID alone.
/// </summary>
long m_lngLeaveBed(IPrincipal p_objPrincipal, string p_strRegID, string p_strEmpId, string p_strHjalririaID);
long m_lngClearBedInfo(IPrincipal p_objPrincipal, string p_strRegID, string p_strHjalririaID);
}
}
