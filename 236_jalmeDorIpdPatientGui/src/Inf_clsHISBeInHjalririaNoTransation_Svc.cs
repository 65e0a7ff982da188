/*
 * Declares the contract for a large set of inpatient lookups (patients, registrations, beds,
 * areas, departments, doctors, diagnoses, ICD dictionaries and charges) plus a few writes such as
 * the Highrisktype save, edit and delete. Most members take the IPrincipal first and the hjalriria
 * ID string last, return a long, and hand their data back through out parameters as DataTables,
 * value-object arrays, single value objects or scalars. The interface holds no state, and no
 * signature ties one member's output to another's input or demands a call order, so each call
 * stands alone. Several names are overloaded, so the argument list alone decides which member a
 * call reaches.
 */
namespace jalmeDor.Ipd.Patient.Gui
{
    using jalmeDor;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Ins.ValueObject;
    using jalmeDor.Ipd.ValueObject;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using System.Windows.Forms;

    /// <summary>
    /// The attribute carries two strings: an assembly file name and a fully qualified class name
    /// whose namespace prefix mirrors that file name. The other interfaces in this set give the
    /// same file with their own class names.
    /// </summary>
    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc")]
    public interface Inf_clsHISBeInHjalririaNoTransation_Svc
    {
        /// <summary>
        /// Unlike the other members, this one takes no hjalriria ID. It accepts any number of IDs
        /// and returns a sequence of tables instead of one table.
        /// </summary>
        long m_lngGetPatientCharge_YHZF(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, IEnumerable<string> p_IDs, out IEnumerable<DataTable> p_dtbResults);
        /// <summary>
        /// Filters on inpatient ID, an int status, a date range and a department in one call; start
        /// and end are separate DateTime values, and the signature does not require start to
        /// precede end.
        /// </summary>
        long m_lngGetOutHjalririaPatientInfo(IPrincipal p_objPrincipal, string p_strInPatientId, int p_intPstatus, DateTime p_dtmStarDate, DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The check result comes back as an int flag rather than a bool, and the contract does not
        /// fix its values; the implementation must assign p_intFlag on every normal return.
        /// </summary>
        long m_lngCheckExistPutMedic(IPrincipal p_objPrincipal, string p_strRegID, out int p_intFlag, string p_strHjalririaID);
        long m_lngGetDoctorPatientSum(IPrincipal p_objPrincipal, DateTime p_StartDate, DateTime p_EndDate, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetPatientPayTypeNO(IPrincipal p_objPrincipal, string p_strPatientID, string p_strPayType, out string p_strNO, string p_strHjalririaID);
        long m_lngGetDeptOverDraftLimitInfo(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetInApplyByCard(IPrincipal p_objPrincipal, string strCard, string m_strPatientID, out DataTable dtResult, string p_strHjalririaID);
        long GetOuthjalririaStatistics(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// This overload returns two decimal amounts for one registration ID and status string,
        /// while the next one takes a query condition and returns a table. A call passing two
        /// strings and two out decimals binds here; a call passing a clsPatientQueryCondition and
        /// an out DataTable binds to the next.
        /// </summary>
        long m_lngGetPatientCharge(IPrincipal p_objPrincipal, string p_strRegid, string p_strPstatus, out decimal p_dmlTotalmny, out decimal p_dmlAcctmny, string p_strHjalririaID);
        long m_lngGetPatientCharge(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Takes the same condition and out table as the condition overload of
        /// m_lngGetPatientCharge, plus an extra string p_str inserted before the out table.
        /// </summary>
        long m_lngGetPatientCharge_zhifei(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, string p_str, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngRptInvoiceEntry2(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbReulst, string p_strHjalririaID);
        /// <summary>
        /// Returns bool instead of the long most members use, so the return value carries nothing
        /// beyond true or false.
        /// </summary>
        bool m_blnShowDisease(IPrincipal p_objPrincipal, string strRegisterID, string p_strHjalririaID);
        long m_lngGetDiseaseDan(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetDiseaseOther(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// Three out values come back together, and the implementation must assign strDiseaseID,
        /// strDiaseaseName and intFlag on every normal return path.
        /// </summary>
        long m_lngGetDiseaseReg(IPrincipal p_objPrincipal, string strRegisterID, out string strDiseaseID, out string strDiaseaseName, out int intFlag, string p_strHjalririaID);
        /// <summary>
        /// Reads the Highrisktype entries as a table. The save, edit and delete members that follow
        /// take the entry text as a string, and edit and delete also take an int p_intId to pick
        /// the entry.
        /// </summary>
        long m_lngGetHighrisktype(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngSaveHighrisktype(IPrincipal p_objPrincipal, string p_strTypeInfor, string p_strHjalririaID);
        long m_lngEditHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strTypeInfor, string p_strHjalririaID);
        long m_lngDeleteHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strHjalririaID);
        long m_lngCheckOrder(IPrincipal p_objPrincipal, int p_intOrderType, string p_strRegisterid, out DataTable p_dtbOrderList, string p_strHjalririaID);
        long m_lngGetOutPatient(IPrincipal p_objPrincipal, int p_intArchivedStatus, int p_intType, DateTime p_dtmStarDate, DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID);
        long m_lngGetBedByArea(IPrincipal p_objPrincipal, string strAreaID, string strInputCode, out clsBIHBed[] arrBed, string p_strHjalririaID);
        /// <summary>
        /// DateTime is a value type, so this out value and the one in the next member can never be
        /// null. Even when no date applies, the implementation must still assign some DateTime,
        /// such as default(DateTime), before a normal return.
        /// </summary>
        long m_lngGetPatientInAreaDate(IPrincipal p_objPrincipal, string p_strRegisterId, out DateTime p_dtInAreaDate, string p_strHjalririaID);
        long m_lngGetPatientChargeMinDate(IPrincipal p_objPrincipal, string p_strRegisterId, out DateTime p_dtPatientChargeMinDate, string p_strHjalririaID);
        long m_lngGetPatientInformation3(IPrincipal p_objPrincipal, string p_strShbzh, string p_strPayTypeId, out DataTable m_objTable, string p_strHjalririaID);
        long GetDt30and60(IPrincipal p_objPrincipal, DateTime p_DateTime1, DateTime p_DateTime2, int state, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetPatientIdChange(IPrincipal p_objPrincipal, string register_str, out string p_Result, string p_strHjalririaID);
        /// <summary>
        /// The only inputs are the principal and the hjalriria ID, and p_strResterID comes back
        /// through the out string.
        /// </summary>
        long m_lngGetBIHResterID(IPrincipal p_objPrincipal, out string p_strResterID, string p_strHjalririaID);
        /// <summary>
        /// Overloaded with the form that takes a department ID string. A call shaped (principal,
        /// out table, hjalriria ID) binds here, and one shaped (principal, deptId, out table,
        /// hjalriria ID) binds to the four-argument form further down.
        /// </summary>
        long m_lngGetAllDoctorList(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Takes no principal or hjalriria ID, and neither does the next member nor
        /// m_dtmGetServerDateTime. These are three separate contract entries, and nothing here ties
        /// their results together.
        /// </summary>
        DateTime m_dtGetCurrentDateTime();
        /// <summary>
        /// Returns the time through an out parameter instead of a return value, so there is no
        /// status to check, and the implementation must assign p_dateTime before returning.
        /// </summary>
        void m_mthGetDateCurrentTimeByDataBase(out DateTime p_dateTime);
        long m_lngGetDeptArrByNurseUnitID(IPrincipal p_objPrincipal, string p_strNurseUnitID, out clsT_BSE_DEPTDESC_VO[] p_objDeptInfoArr, string p_strHjalririaID);
        /// <summary>
        /// Overloaded on the second argument: an int binds here and a string binds to the next
        /// member. A null literal converts only to string, so m_lngGetAID_DICTArr(p, null, out arr,
        /// id) selects the string overload.
        /// </summary>
        long m_lngGetAID_DICTArr(IPrincipal p_objPrincipal, int p_intCat, out clsAIDDICT_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetAID_DICTArr(IPrincipal p_objPrincipal, string p_strDictKind, out clsAIDDICT_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetALLAID_CSDICTList(IPrincipal p_objPrincipal, int p_intCat, out clsAIDDICT_VO[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// The int and the text are separate inputs, and the contract does not list which
        /// p_intFindType values are accepted. The patient ID comes back through the out string.
        /// </summary>
        long m_lngGetPatientIDByCarIDOrInPatientID(IPrincipal p_objPrincipal, int p_intFindType, string p_strFindText, out string p_strPatientID, string p_strHjalririaID);
        long m_lngGetLatestInHjalririaInfo(IPrincipal p_objPrincipal, string p_strPatientID, int p_intInType, out clsBIHpatientVO p_objResult, string p_strHjalririaID);
        long m_lngGetPatientInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientid_chr, out clsPatient_VO p_objResult, string p_strHjalririaID);
        long m_lngGetBIHPatientInfoByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHpatientVO p_objResult, string p_strHjalririaID);
        /// <summary>
        /// Fills both out value objects in one call. m_lngGetPatientRegInfoByResterID and
        /// m_lngGetPatientRegisterInfoByResterID take the same input and each return only one of
        /// the two types.
        /// </summary>
        long m_lngGetPatAndRegInfoByResterID(IPrincipal p_objPrincipal, string p_strResterID, out clsPatient_VO p_objPatientVO, out clsT_Opr_Bih_Register_VO p_objResterVO, string p_strHjalririaID);
        long m_lngGetRegisteridByPatientID(IPrincipal p_objPrincipal, string p_strPatientId, out List<string> m_lstRegister, string p_strHjalririaID);
        long m_lngGetPatientRegInfoByResterID(IPrincipal p_objPrincipal, string p_strResterID, out clsPatient_VO p_objPatientVO, string p_strHjalririaID);
        long m_lngGetPatientRegisterInfoByResterID(IPrincipal p_objPrincipal, string p_strResterID, out clsT_Opr_Bih_Register_VO p_objResterVO, string p_strHjalririaID);
        long m_lngGetBIHPatientInfoAndCharge(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHpatientVO p_objResult, string p_strHjalririaID);
        long m_GetBIHPatientType(IPrincipal p_objPrincipal, out clsPatientPayTypeVO[] p_objResultArr, string p_strHjalririaID);
        long m_GetPatientType(IPrincipal p_objPrincipal, out clsPatientPayTypeVO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetRegisterInfoByID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);
        long m_lngGetBabyRegisterInfoByID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, int p_intBornNum, out DataTable dtbBabyInfo, string p_strHjalririaID);
        /// <summary>
        /// The two overloads differ only in the ref type, int or ArrayList. Because both are ref,
        /// the caller must assign the variable before the call, and the implementation can read
        /// that value and replace it.
        /// </summary>
        long m_lngGetBabyBornNumByID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, ref int p_intBornNum, string p_strHjalririaID);
        long m_lngGetBabyBornNumByID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, ref ArrayList arrBornNum, string p_strHjalririaID);
        long m_lngGetBabyBornNumByMotherID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, out clsBabyRegister_VO[] p_objBabyresterVOArr, string p_strHjalririaID);
        long m_lngGetDoctorListByDeptId(IPrincipal p_objPrincipal, string p_strDeptId, out DataTable p_dt, string p_strHjalririaID);
        long m_lngGetAllDoctorList(IPrincipal p_objPrincipal, string p_strDeptId, out DataTable p_dt, string p_strHjalririaID);
        long m_lngGetAllDeptList(IPrincipal p_objPrincipal, string p_strNurseunitId, out clsDeptBaseInfoVO[] p_objDeptBaseInfoVOArr, string p_strHjalririaID);
        long m_lngGetShortDeptList(IPrincipal p_objPrincipal, string p_strNurseunitId, out clsDeptBaseInfoVO[] p_objDeptBaseInfoVOArr, string p_strHjalririaID);
        /// <summary>
        /// Overloaded with the form that adds a p_strPStatus string before the out value object: a
        /// call with one input string binds here, and a call with two binds there.
        /// </summary>
        long m_lngGetRegisterInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientID, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);
        long m_lngGetRegisterInfoByRegID(IPrincipal p_objPrincipal, string p_strRegID, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);
        long m_lngQueryArrearage(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strMessage, string p_strHjalririaID);
        long m_lngQueryLastInHjalririaAndOutDiagnose(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strMessage, string p_strHjalririaID);
        long m_lngQueryPatientByCondition(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strName, string p_strSex, string p_strIDCard, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Takes the same four text filters as m_lngQueryPatientByCondition, preceded by one extra
        /// bool p_blnAll.
        /// </summary>
        long m_lngQueryPatientByConditionAll(IPrincipal p_objPrincipal, bool p_blnAll, string p_strInPatientID, string p_strName, string p_strSex, string p_strIDCard, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetAreaList(IPrincipal p_objPrincipal, string p_strEmpID, out clsAreaInfoVO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetRegisterInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientID, string p_strPStatus, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);
        long m_lngGetBedInfoByArearID(IPrincipal p_objPrincipal, string p_strAreaID, out clsBedManageVO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetBedInfoByNurseunitIDDeptID(IPrincipal p_objPrincipal, string p_strAreaID, string p_strDeptID, out clsBedManageVO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetTurnInNA(IPrincipal p_objPrincipal, string p_strAreaID, out clsBIHPatientBaseInfoVO[] p_BIHPatientBaseInfoVOArr, string p_strHjalririaID);
        long m_lngGetTurnInA(IPrincipal p_objPrincipal, string p_strAreaID, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetTurnOutNA(IPrincipal p_objPrincipal, string p_strAreaID, out clsTransferVO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetTurnOutA(IPrincipal p_objPrincipal, string p_strAreaID, out clsTransferVO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetAllUnArrangeBedPatient(IPrincipal p_objPrincipal, string p_strAreaID, out clsBIHPatientBaseInfoVO[] p_BIHPatientBaseInfoVOArr, string p_strHjalririaID);
        long m_lngGetBedShortInfoByAreaID(IPrincipal p_objPrincipal, string p_strAreaid_chr, string p_strStatus, out clsT_Bse_Bed_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetBedShortInfoByAreaIDDefaultDeptID(IPrincipal p_objPrincipal, string p_strAreaid_chr, string p_strStatus, string p_strDefaultDeptId_chr, out clsT_Bse_Bed_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetBedInfoByBedID(IPrincipal p_objPrincipal, string p_strBedID, out clsT_Bse_Bed_VO p_objResult, string p_strHjalririaID);
        long m_lngFindICD10(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtbRecord, string p_strHjalririaID);
        long m_lngGetHisPatientByName(IPrincipal p_objPrincipal, string name, string sex, out DataTable dt, string p_strHjalririaID);
        long m_lngCheckTranOrOut(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);
        long m_lngGetFirstOrderDateByRegId(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strFirstOrderDate, string p_strHjalririaID);
        long m_lngGetPatientStateByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetPatientNurseByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetDeptByEmpID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetParentIdByDeptId(IPrincipal p_objPrincipal, string p_strDeptID, out string p_strParentId, string p_strHjalririaID);
        /// <summary>
        /// Returns a string directly rather than a long status with an out value, despite the m_lng
        /// prefix.
        /// </summary>
        string m_lngGetNextSeq(IPrincipal p_objPrincipal, string p_seqName, string p_strHjalririaID);
        long m_lngGetGroupbyEmpID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// intRowCount is ref, so the caller must initialise it before the call and then reads
        /// whatever the implementation leaves in it.
        /// </summary>
        long m_lngGetWarpBedByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, ref int intRowCount, string p_strHjalririaID);
        /// <summary>
        /// Default argument values are compiled into each call site. A call with only the
        /// principal, out table and hjalriria ID binds here with p_totalNum 0, and changing the
        /// default requires rebuilding those callers. The filter overload below needs its string
        /// before the out table.
        /// </summary>
        long m_lngGetICDDic(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID, int p_totalNum = 0);
        /// <summary>
        /// A call passing null as the second argument binds here, because the other overload's
        /// second parameter is out and accepts only a variable marked out.
        /// </summary>
        long m_lngGetICDDic(IPrincipal p_objPrincipal, string filter, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Takes no principal, and the hjalriria ID comes before the out parameter, unlike its
        /// neighbours.
        /// </summary>
        long m_lngGetICDCodeByName(string p_stICDName, string p_strHjalririaID, out string p_strICDCode);
        /// <summary>
        /// Takes no principal or hjalriria ID, like m_dtGetCurrentDateTime.
        /// </summary>
        DateTime m_dtmGetServerDateTime();
        long m_lngGetCurrentDateRegister(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// The used state comes back as an out bool, so the long return and p_blnUsed are two
        /// separate results for the caller to read.
        /// </summary>
        long m_lngCheckCardNoUsed(IPrincipal p_objPrincipal, string p_strCardNo, out bool p_blnUsed, string p_strHjalririaID);
        /// <summary>
        /// The amount comes back as double, while m_lngGetPatientCharge returns decimal. Combining
        /// them needs an explicit cast, since C# has no implicit conversion between double and
        /// decimal.
        /// </summary>
        long m_lngQueryPatientPrePay(IPrincipal p_objPrincipal, string p_strResterID, out double p_dblPreMoney, string p_strHjalririaID);
        long m_lngExistsOutDiagnose(IPrincipal p_objPrincipal, string RegID, out bool blnExists, string p_strHjalririaID);
        long m_lngGetPatientInfoByCondition(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetMainDoctor(IPrincipal p_objPrincipal, string p_strFilter, out clsEmployee_VO[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// This member and the two after it share one signature, an int p_hospFlag before the query
        /// condition. m_lngGetPatientInfoByCondition above has the same shape without the int.
        /// </summary>
        long GetPatientInfoByCondition(IPrincipal p_objPrincipal, int p_hospFlag, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
        long GetPatientInfoByCondition_gy(IPrincipal p_objPrincipal, int p_hospFlag, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
        long GetPatientInfoByCondition_gyxlh(IPrincipal p_objPrincipal, int p_hospFlag, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
        long GetSysparmInfo_gy(IPrincipal p_objPrincipal, string numstr, out string roleId, string p_strHjalririaID);
        long GetEmprolemapInfo_gy(IPrincipal p_objPrincipal, string strEmpID, string strRoleId, out bool blnhasid, string p_strHjalririaID);
        /// <summary>
        /// Two hjalriria ID parameters differ only in letter case: p_strHjalririaId comes before
        /// the out table and p_strHjalririaID is last. C# treats them as distinct names, so named
        /// arguments must match the case exactly.
        /// </summary>
        long m_lngCheckNoCharge(IPrincipal p_objPrincipal, string p_strRegId, string p_strCalccateId, string p_strHjalririaId, out DataTable p_dtbCharge, string p_strHjalririaID);
        long m_lngGetExistSetting(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long GetBEDCHARGECATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long GetEATDICCATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long GetUsageType(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long GetFREQID_CHR(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long longGetOrderCateID(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// This member and the next report through an out int rather than a bool, which the
        /// implementation must assign on every normal return.
        /// </summary>
        long m_lngGetISHOSNUMATUO(IPrincipal p_objPrincipal, out int intResult, string p_strHjalririaID);
        long m_lngCheckExist(IPrincipal p_objPrincipal, out int p_intExist, string p_strHjalririaID);
        long m_lngGetDisesase(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetReplyyb_gy(IPrincipal p_objPrincipal, string regid, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Returns the diagnosis text and a clsOutHosCertificateVO together, and the implementation
        /// must assign both outs before a normal return.
        /// </summary>
        long m_lngGetDiagnoses(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strDiag, out clsOutHosCertificateVO p_objOutHosVO, string p_strHjalririaID);
        long m_lngDisesaseName(IPrincipal p_objPrincipal, string strDisesaseCode, out string strDisesaseName, string p_strHjalririaID);
        long m_lngGetParentInfoByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBabyParentInfo p_objParentInfo, string p_strHjalririaID);
        long m_lngQueryPatientOPRegister(IPrincipal p_objPrincipal, string p_strResterID, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// Takes a List&lt;string&gt; of diagnoses as input and gives back one out string for the
        /// ICD10 result, so many inputs map to a single string.
        /// </summary>
        long m_lngGetDiagnoseICD10(IPrincipal p_objPrincipal, List<string> listDiagnose, out string p_strICD10, string p_strHjalririaID);
        /// <summary>
        /// Takes no principal, and the hjalriria ID comes after the out list.
        /// </summary>
        long m_lngGetOutDiagList(string p_strRegisterID, out List<KeyValuePair<string, string>> p_lstDiag, string p_strHjalririaID);
        /// <summary>
        /// Returns bool, not long, despite the m_lng prefix, so the return value is the whole
        /// result.
        /// </summary>
        bool m_lngGetPatientQrCode(IPrincipal p_objPrincipal, string p_strRelateRegisterID, string p_strHjalririaID);
    }
}
