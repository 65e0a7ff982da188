/*
 * Declares a contract whose calls are carried out by a class in another assembly, as named by the
 * attribute. The interface holds no state and sets no order between calls. Most members take an
 * IPrincipal first and return a long status. Their data comes back through out or ref parameters
 * as DataTables, value-object arrays or lists, strings or numbers. Many names are overloaded, so
 * the compiler picks a member by the parameter types and by which arguments are out or ref.
 */
using System;
using System.Collections.Generic;

using System.Security.Principal;
using System.Data;
using System.Runtime.InteropServices;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Bed.Svc
{
    /// <summary>
    /// The attribute names the assembly and the full class name that back this contract. Both
    /// strings have to follow that class if it is renamed or moved. Every member except
    /// m_dtGetCurrentDateTime takes p_strHjalririaID. Most members return a long status and hand
    /// their results back through out parameters.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc")]
    public interface Inf_clsHISBeInHjalririaNoTransation_Svc
    {
        /// <summary>
        /// Rows come back only through dtResult, and the long return is a separate status. The next
        /// two members follow the same pattern.
        /// </summary>
        long GetUsageType(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long GetFREQID_CHR(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long longGetOrderCateID(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// Unlike its neighbours, this hands back a single int in intResult rather than a table.
        /// </summary>
        long m_lngGetISHOSNUMATUO(IPrincipal p_objPrincipal, out int intResult, string p_strHjalririaID);
        /// <summary>
        /// p_intExist is an int, not a bool, so callers compare its value rather than testing it as
        /// a condition.
        /// </summary>
        long m_lngCheckExist(IPrincipal p_objPrincipal, out int p_intExist, string p_strHjalririaID);
        long m_lngGetDisesase(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Gives back two results for one p_strRegisterID: a string in p_strDiag and a
        /// clsOutHosCertificateVO in p_objOutHosVO. C# requires the implementation to assign both
        /// out parameters before it returns normally.
        /// </summary>
        long m_lngGetDiagnoses(IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strDiag, out clsOutHosCertificateVO p_objOutHosVO, string p_strHjalririaID);
        long m_lngDisesaseName(IPrincipal p_objPrincipal, string strDisesaseCode, out string strDisesaseName, string p_strHjalririaID);
        /// <summary>
        /// Returns one clsBabyParentInfo object, not a table, for the given register ID.
        /// </summary>
        long m_lngGetParentInfoByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBabyParentInfo p_objParentInfo, string p_strHjalririaID);
        /// <summary>
        /// Filters by in-patient ID, an int status, a start date, an end date and a department ID
        /// in a single call. The dates travel as DateTime rather than strings, so the caller
        /// decides whether they carry a time of day.
        /// </summary>
        long m_lngGetOutHjalririaPatientInfo(IPrincipal p_objPrincipal, string p_strInPatientId, int p_intPstatus, DateTime p_dtmStarDate, DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Returns a string array whose length is set by the implementation, not by the caller.
        /// </summary>
        long m_lngGetParm(IPrincipal p_objPrincipal, out string[] p_strPublicCostsId, string p_strHjalririaID);
        long m_lngCheckExistPutMedic(IPrincipal p_objPrincipal, string p_strRegID, out int p_intFlag, string p_strHjalririaID);

        /// <summary>
        /// The two DateTime values bound the query, and the columns of dtResult are defined by the
        /// implementation rather than by this contract.
        /// </summary>
        long m_lngGetDoctorPatientSum(IPrincipal p_objPrincipal, DateTime p_StartDate, DateTime p_EndDate, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Needs both a patient ID and a pay type, and returns one string in p_strNO.
        /// </summary>
        long m_lngGetPatientPayTypeNO(IPrincipal p_objPrincipal, string p_strPatientID, string p_strPayType, out string p_strNO, string p_strHjalririaID);

        long m_lngGetDeptOverDraftLimitInfo(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// m_strPatientID is an ordinary argument here, even though its prefix looks like a
        /// field's.
        /// </summary>
        long m_lngGetInApplyByCard(IPrincipal p_objPrincipal, string strCard, string m_strPatientID, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Takes its filters bundled in one clsPatientQueryCondition. The same type feeds the table
        /// overload of m_lngGetPatientCharge, m_lngGetPatientInfoByCondition and
        /// GetPatientInfoByCondition.
        /// </summary>
        long GetOuthjalririaStatistics(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Overload of m_lngGetPatientCharge that takes a register ID and a status string and
        /// returns two decimal amounts. The overload below takes a clsPatientQueryCondition and
        /// returns a DataTable, and the compiler picks between them by the type of the second
        /// argument.
        /// </summary>
        long m_lngGetPatientCharge(IPrincipal p_objPrincipal, string p_strRegid, string p_strPstatus, out decimal p_dmlTotalmny, out decimal p_dmlAcctmny, string p_strHjalririaID);

        long m_lngGetPatientCharge(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngRptInvoiceEntry2(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbReulst, string p_strHjalririaID);

        /// <summary>
        /// Returns its answer directly as a bool. This member has no separate long status.
        /// </summary>
        bool m_blnShowDisease(IPrincipal p_objPrincipal, string strRegisterID, string p_strHjalririaID);

        long m_lngGetDiseaseDan(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        long m_lngGetDiseaseOther(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Hands back three values at once: two strings and an int flag in intFlag.
        /// </summary>
        long m_lngGetDiseaseReg(IPrincipal p_objPrincipal, string strRegisterID, out string strDiseaseID, out string strDiaseaseName, out int intFlag, string p_strHjalririaID);

        long m_lngGetHighrisktype(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Its only input is one string, and only a status comes back; no ID is returned through a
        /// parameter.
        /// </summary>
        long m_lngSaveHighrisktype(IPrincipal p_objPrincipal, string p_strTypeInfor, string p_strHjalririaID);

        /// <summary>
        /// Takes the same string input as m_lngSaveHighrisktype plus an int p_intId, and again
        /// returns only a status.
        /// </summary>
        long m_lngEditHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strTypeInfor, string p_strHjalririaID);

        /// <summary>
        /// Only the int ID goes in, and nothing but the status comes back.
        /// </summary>
        long m_lngDeleteHighrisktype(IPrincipal p_objPrincipal, int p_intId, string p_strHjalririaID);

        /// <summary>
        /// p_intOrderType is an int code whose accepted values are defined by the implementation.
        /// </summary>
        long m_lngCheckOrder(IPrincipal p_objPrincipal, int p_intOrderType, string p_strRegisterid, out DataTable p_dtbOrderList, string p_strHjalririaID);

        /// <summary>
        /// Uses the same date range and department filter as m_lngGetOutHjalririaPatientInfo. In
        /// place of an in-patient ID and status it takes two int codes.
        /// </summary>
        long m_lngGetOutPatient(IPrincipal p_objPrincipal, int p_intArchivedStatus, int p_intType, DateTime p_dtmStarDate, DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Returns a clsBIHArea array rather than a DataTable.
        /// </summary>
        long m_lngFindArea(IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID);

        long m_lngGetNureItemList(IPrincipal p_objPrincipal, out DataTable dtNureItem, string p_strHjalririaID);

        long m_lngGetDietList(IPrincipal p_objPrincipal, out DataTable dtDietItem, string p_strHjalririaID);

        /// <summary>
        /// m_lngGetDoctorList and m_lngGetNurseList have the same signature, down to the out
        /// parameter named dtDietItem. Calling the wrong one of the two still compiles.
        /// </summary>
        long m_lngGetDoctorList(IPrincipal p_objPrincipal, int intsysSet,string m_strCurrentDeptID, out DataTable dtDietItem, string p_strHjalririaID);

        long m_lngGetNurseList(IPrincipal p_objPrincipal, int intsysSet, string m_strCurrentDeptID, out DataTable dtDietItem, string p_strHjalririaID);

        long m_lngGetRelationRegisteID(IPrincipal p_objPrincipal, string p_strRegisteID, out string p_strRelationRegisteID, string p_strHjalririaID);
        
        /// <summary>
        /// Returns a generic List&lt;clsBedManageVO&gt; rather than an array. Because the parameter
        /// is out, the list object comes from the implementation, not from the caller.
        /// </summary>
        long m_lngGetOutHosPatientInfo_Obdatix(IPrincipal p_objPrincipal, string p_strDeptId, string p_strInPatientId, out List<clsBedManageVO> p_lstBedInfo, string p_strHjalririaID);

        /// <summary>
        /// Boolean is System.Boolean, the same type as bool, so callers may declare the variable
        /// either way.
        /// </summary>
        long m_lngIsHaveUnloadItem(IPrincipal p_objPrincipal, string p_strRegisterId, out Boolean p_blnIsHaveUnloadItem, string p_strHjalririaID);

        long m_lngGetCP_Nursework(IPrincipal p_objPrincipal, string p_strRegisterId, out Boolean p_blnIsHaveUnNursework, string p_strHjalririaID);

        long m_lngGetOrderTransfer(IPrincipal p_objPrincipal, string p_strRegisterid, out DataTable p_dtbOrderList, string p_strHjalririaID);

        /// <summary>
        /// Takes no key besides p_strHjalririaID and returns one string.
        /// </summary>
        long m_lngGetBIHResterID(IPrincipal p_objPrincipal, out string p_strResterID, string p_strHjalririaID);

        long m_lngGetAllDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetAllDoctorList(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// This takes neither a principal nor a hjalriria ID. m_dtmGetServerDateTime and
        /// m_mthGetDateCurrentTimeByDataBase both take p_strHjalririaID.
        /// </summary>
        DateTime m_dtGetCurrentDateTime();

        /// <summary>
        /// The return type is void, so the time arrives only through p_dateTime.
        /// </summary>
        void m_mthGetDateCurrentTimeByDataBase(out DateTime p_dateTime, string p_strHjalririaID);

        long m_lngGetAllNurseunitDeptMaping(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Takes two string codes and returns a string array in strRst.
        /// </summary>
        long m_lngGetDeptCode(IPrincipal p_objPrincipal, string p_sysCode, string p_parmCode, out string[] strRst, string p_strHjalririaID);

        /// <summary>
        /// The table name, field name and key all travel as plain strings, and one DataTable comes
        /// back.
        /// </summary>
        long m_lngGetOneRecordTimestampByX(IPrincipal p_objPrincipal, string p_tableName, string p_fieldName, string p_findId, out DataTable p_dtResult, string p_strHjalririaID);

        //获取区域信息
        long m_lngGetAreaInfo(IPrincipal p_objPrincipal, string p_strFilter, out clsT_BSE_DEPTDESC_VO[] p_objResultArr, string p_strHjalririaID);
        //获取全部床位信息
        long m_lngGetAllBeds(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);
        //通过护理单元ID获取绑定科室值对像数组
        long m_lngGetDeptArrByNurseUnitID(IPrincipal p_objPrincipal, string p_strNurseUnitID, out clsT_BSE_DEPTDESC_VO[] p_objDeptInfoArr, string p_strHjalririaID);

        //通过区域ID获取床位信息
        long m_lngGetBedsByAreaId(IPrincipal p_objPrincipal, string p_strAreaId, out DataTable p_dtbResult, string p_strHjalririaID);

        //通过床位ID获取床位值对像
        long m_lngGetBedInfoById(IPrincipal p_objPrincipal, string p_strBedId, out clsT_Bse_Bed_VO p_objBedInfoVo, string p_strHjalririaID);

        //通过床位ID获取床头卡数据集
        long m_lngGetAttachByBedId(IPrincipal p_objPrincipal, string p_strBedId, out DataTable p_dtbResult, string p_strHjalririaID);

        //通过收费项ID获取收费项值对像
        long m_lngGetChargeItemById(IPrincipal p_objPrincipal, string p_strItemId, out clsChargeItem_VO p_objchargeItemVO, string p_strHjalririaID);

        //通过条件取得收费项值对像
        long m_lngGetChargeItemByCondition(IPrincipal p_objPrincipal, string p_strCondition, out clsChargeItem_VO[] p_objChargeItemVoArr, string p_strHjalririaID);

        /// <summary>
        /// No out parameter is declared, so the long return is the only result the caller receives.
        /// </summary>
        long m_lngCheckBedCode(IPrincipal p_objPrincipal, string p_strNurseunitID, string p_strBedID, string p_strBedCode, string p_strHjalririaID);

        //通过字典大类取得字典数组
        long m_lngGetAID_DICTArr(IPrincipal p_objPrincipal, int p_intCat, out clsAIDDICT_VO[] p_objResultArr, string p_strHjalririaID);

        //通过字典的键，获取字典的值
        long m_lngGetAID_DICTArr(IPrincipal p_objPrincipal, string p_strDictKind, out clsAIDDICT_VO[] p_objResultArr, string p_strHjalririaID);

        //通过条件取得住院病人基础表中病人住院号
        long m_lngGetPatientIDByCarIDOrInPatientID(IPrincipal p_objPrincipal, int p_intFindType, string p_strFindText, out string p_strPatientID, string p_strHjalririaID);

        //获取最新一次住院接诊登记 0 = 不管什么状态 ，1 = 已接触病人的
        long m_lngGetLatestInHjalririaInfo(IPrincipal p_objPrincipal, string p_strPatientID, int p_intInType, out clsBIHpatientVO p_objResult, string p_strHjalririaID);

        //通过病人ID获取最新一次的病人费用类别
        long m_lngGetPatientPayTypeId(IPrincipal p_objPrincipal, string p_strPatientid,out string p_strRegisterID, string p_strHjalririaID);

        //取住院病人基础信息
        long m_lngGetBIHPatientInfoByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHpatientVO p_objResult, string p_strHjalririaID);

        //通过挂号流水号获取病人基础信息值对像与病人住院挂号表值对像
        long m_lngGetPatAndRegInfoByResterID(IPrincipal p_objPrincipal, string p_strResterID, out jalmeDor.Base.ValueObject.clsPatient_VO p_objPatientVO, out clsT_Opr_Bih_Register_VO p_objResterVO, string p_strHjalririaID);

        //取住院号（病人ID）['数组']
        long m_lngGetRegisteridByPatientID(IPrincipal p_objPrincipal, string p_strPatientId, out List<string> m_lstRegister, string p_strHjalririaID);

        //通过挂号流水号获取病人基础信息值对像
        long m_lngGetPatientRegInfoByResterID(IPrincipal p_objPrincipal, string p_strResterID, out jalmeDor.Base.ValueObject.clsPatient_VO p_objPatientVO, string p_strHjalririaID);

        //通过挂号流水号获取住院病人挂号表值对像
        long m_lngGetPatientRegisterInfoByResterID(IPrincipal p_objPrincipal, string p_strResterID, out clsT_Opr_Bih_Register_VO p_objResterVO, string p_strHjalririaID);

        //取住院病人基础信息和病人费用
        long m_lngGetBIHPatientInfoAndCharge(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHpatientVO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// m_GetBIHPatientType and m_GetPatientType share one signature, so only the method name
        /// tells them apart.
        /// </summary>
        long m_GetBIHPatientType(IPrincipal p_objPrincipal, out clsPatientPayTypeVO[] p_objResultArr, string p_strHjalririaID);

        long m_GetPatientType(IPrincipal p_objPrincipal, out clsPatientPayTypeVO[] p_objResultArr, string p_strHjalririaID);

        long m_lngGetRegisterInfoByID(IPrincipal p_objPrincipal, string p_strRegisterID, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// Here p_intBornNum is passed by value, while m_lngGetBabyBornNumByID takes it by ref.
        /// </summary>
        long m_lngGetBabyRegisterInfoByID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, int p_intBornNum, out DataTable dtbBabyInfo, string p_strHjalririaID);
        /// <summary>
        /// Because the parameter is ref rather than out, C# requires the caller to assign
        /// p_intBornNum before the call. The method may read that value as well as overwrite it.
        /// </summary>
        long m_lngGetBabyBornNumByID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, ref int p_intBornNum, string p_strHjalririaID);//小孩数

        /// <summary>
        /// Overload that takes a non-generic ArrayList by ref. The caller must pass an assigned
        /// variable, and elements come back typed as object, so callers cast them.
        /// </summary>
        long m_lngGetBabyBornNumByID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, ref System.Collections.ArrayList arrBornNum, string p_strHjalririaID);


        /// <summary>
        /// Returns a clsBabyRegister_VO array keyed by p_strRelateRegisterID.
        /// </summary>
        long m_lngGetBabyBornNumByMotherID(IPrincipal p_objPrincipal, string p_strRelateRegisterID, out clsBabyRegister_VO[] p_objBabyresterVOArr, string p_strHjalririaID);

        /// <summary>
        /// Reads one setting by its ID into an int.
        /// </summary>
        long m_lngGetSetingByID(IPrincipal p_objPrincipal, string p_strSetingID, out int p_intSetstatus, string p_strHjalririaID);

        /// <summary>
        /// Passes a list of parameter IDs in and gets a Dictionary back, and p_intType is an int
        /// code defined by the implementation. Indexing the dictionary with a key it does not hold
        /// throws KeyNotFoundException, so callers that may meet a missing key use TryGetValue.
        /// </summary>
        long m_lngGetSysConfig(IPrincipal p_objPrincipal, List<string> p_lstSysParaID, out Dictionary<string, string> p_dtnParaValue, int p_intType, string p_strHjalririaID);

        long m_lngGetDoctorListByDeptId(IPrincipal p_objPrincipal, string p_strDeptId, out DataTable p_dt, string p_strHjalririaID);

        /// <summary>
        /// Overload of m_lngGetAllDoctorList that adds a department ID. The earlier one takes no
        /// department.
        /// </summary>
        long m_lngGetAllDoctorList(IPrincipal p_objPrincipal, string p_strDeptId, out DataTable p_dt, string p_strHjalririaID);

        /// <summary>
        /// m_lngGetAllDeptList and m_lngGetShortDeptList share a signature and both return
        /// clsDeptBaseInfoVO arrays.
        /// </summary>
        long m_lngGetAllDeptList(IPrincipal p_objPrincipal, string p_strNurseunitId, out clsDeptBaseInfoVO[] p_objDeptBaseInfoVOArr, string p_strHjalririaID);

        long m_lngGetShortDeptList(IPrincipal p_objPrincipal, string p_strNurseunitId, out clsDeptBaseInfoVO[] p_objDeptBaseInfoVOArr, string p_strHjalririaID);

        /// <summary>
        /// This overload takes one string key. The one further down adds p_strPStatus before the
        /// out parameter.
        /// </summary>
        long m_lngGetRegisterInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientID, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);

        long m_lngGetRegisterInfoByResterID(IPrincipal p_objPrincipal, string p_strResterID, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// Returns its result as one message string rather than structured data.
        /// </summary>
        long m_lngQueryArrearage(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strMessage, string p_strHjalririaID);

        long m_lngQueryLastInHjalririaAndOutDiagnose(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strMessage, string p_strHjalririaID);

        long m_lngQueryPatientByCondition(IPrincipal p_objPrincipal, string p_strInPatientID, string p_strName, string p_strSex, string p_strIDCard, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Has the same parameters as m_lngQueryPatientByCondition, with a leading bool p_blnAll.
        /// </summary>
        long m_lngQueryPatientByConditionAll(IPrincipal p_objPrincipal, bool p_blnAll, string p_strInPatientID, string p_strName, string p_strSex, string p_strIDCard, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetAreaList(IPrincipal p_objPrincipal, string p_strEmpID, out clsAreaInfoVO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// The extra p_strPStatus string is what makes this a separate overload of
        /// m_lngGetRegisterInfoByPatientID.
        /// </summary>
        long m_lngGetRegisterInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientID, string p_strPStatus, out clsT_Opr_Bih_Register_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// p_blYY is declared as a string, not a bool.
        /// </summary>
        long m_lngGetBedInfoByArearID(IPrincipal p_objPrincipal, string p_strAreaID, string p_blYY, out clsBedManageVO[] p_objResultArr, string p_strHjalririaID);

        long m_lngGetBedInfoByNurseunitIDDeptID(IPrincipal p_objPrincipal, string p_strAreaID, string p_strDeptID, out clsBedManageVO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// This takes an enmHjalriria value in addition to the p_strHjalririaID string.
        /// </summary>
        long m_lngGetTurnInNA(IPrincipal p_objPrincipal, string p_strAreaID, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, out clsBIHPatientBaseInfoVO[] p_BIHPatientBaseInfoVOArr, string p_strHjalririaID);

        /// <summary>
        /// Returns a DataTable, whereas m_lngGetTurnInNA fills a clsBIHPatientBaseInfoVO array.
        /// </summary>
        long m_lngGetTurnInA(IPrincipal p_objPrincipal, string p_strAreaID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// m_lngGetTurnOutNA and m_lngGetTurnOutA share one signature, and both return
        /// clsTransferVO arrays.
        /// </summary>
        long m_lngGetTurnOutNA(IPrincipal p_objPrincipal, string p_strAreaID, out clsTransferVO[] p_objResultArr, string p_strHjalririaID);

        long m_lngGetTurnOutA(IPrincipal p_objPrincipal, string p_strAreaID, out clsTransferVO[] p_objResultArr, string p_strHjalririaID);

        long m_lngGetAllUnArrangeBedPatient(IPrincipal p_objPrincipal, string p_strAreaID, out clsBIHPatientBaseInfoVO[] p_BIHPatientBaseInfoVOArr, string p_strHjalririaID);

        /// <summary>
        /// p_strStatus is a string filter. The next member adds a default department ID to the same
        /// parameters.
        /// </summary>
        long m_lngGetBedShortInfoByAreaID(IPrincipal p_objPrincipal, string p_strAreaid_chr, string p_strStatus, out clsT_Bse_Bed_VO[] p_objResultArr, string p_strHjalririaID);

        long m_lngGetBedShortInfoByAreaIDDefaultDeptID(IPrincipal p_objPrincipal, string p_strAreaid_chr, string p_strStatus, string p_strDefaultDeptId_chr, out clsT_Bse_Bed_VO[] p_objResultArr, string p_strHjalririaID);

        long m_lngGetBedInfoByBedID(IPrincipal p_objPrincipal, string p_strBedID, out clsT_Bse_Bed_VO p_objResult, string p_strHjalririaID);

        long m_lngFindICD10(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtbRecord, string p_strHjalririaID);

        /// <summary>
        /// The parameters are named name, sex and dt in lower case, so named-argument callers must
        /// match these spellings.
        /// </summary>
        long m_lngGetHisPatientByName(IPrincipal p_objPrincipal, string name, string sex, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Only the long return reports the outcome of this call.
        /// </summary>
        long m_lngCheckTranOrOut(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);

        /// <summary>
        /// Both dates come back as strings, not DateTime, so callers parse them before doing any
        /// date arithmetic.
        /// </summary>
        long m_lngGetFirstOrderDateByRegId(IPrincipal p_objPrincipal, string p_strRegisterID,out string p_strFirstOrderDate,out string p_strOperatedate_dat, string p_strHjalririaID);

        long m_lngGetPatientStateByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetPatientMatnStasByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetPatientNurseByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetDeptByEmpID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetParentIdByDeptId(IPrincipal p_objPrincipal, string p_strDeptID, out string p_strParentId, string p_strHjalririaID);

        /// <summary>
        /// Despite the m_lng prefix, this returns a string directly and has no long status.
        /// </summary>
        string m_lngGetNextSeq(IPrincipal p_objPrincipal, string p_seqName, string p_strHjalririaID);

        long m_lngGetGroupbyEmpID(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// intRowCount is ref, so the caller must assign it before the call.
        /// </summary>
        long m_lngGetWarpBedByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, ref int intRowCount, string p_strHjalririaID);

        /// <summary>
        /// The two m_lngGetICDDic overloads differ only by the string filter argument.
        /// </summary>
        long m_lngGetICDDic(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetICDDic(IPrincipal p_objPrincipal, string filter, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Takes only p_strHjalririaID and returns the DateTime directly, with no principal and no
        /// status.
        /// </summary>
        DateTime m_dtmGetServerDateTime(string p_strHjalririaID);

        long m_lngGetCurrentDateRegister(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngCheckCardNoUsed(IPrincipal p_objPrincipal, string p_strCardNo, out bool p_blnUsed, string p_strHjalririaID);

        /// <summary>
        /// The amount comes back as a double, while m_lngGetPatientCharge uses decimal.
        /// </summary>
        long m_lngQueryPatientPrePay(IPrincipal p_objPrincipal, string p_strResterID, out double p_dblPreMoney, string p_strHjalririaID);

        long m_lngExistsOutDiagnose(IPrincipal p_objPrincipal, string RegID, out bool blnExists, string p_strHjalririaID);

        /// <summary>
        /// m_lngGetPatientInfoByCondition and GetPatientInfoByCondition have identical parameter
        /// lists.
        /// </summary>
        long m_lngGetPatientInfoByCondition(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The array element type is written with its full namespace,
        /// jalmeDor.Base.ValueObject.clsEmployee_VO.
        /// </summary>
        long m_lngGetMainDoctor(IPrincipal p_objPrincipal, string p_strFilter, out jalmeDor.Base.ValueObject.clsEmployee_VO[] p_objResultArr, string p_strHjalririaID);

        long GetPatientInfoByCondition(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngCheckNoCharge(IPrincipal p_objPrincipal, string p_strRegId, string p_strCalccateId, string p_strHjalririaId,out DataTable p_dtbCharge, string p_strHjalririaID);


        /// <summary>
        /// m_lngGetExistSetting, GetBEDCHARGECATE and GetEATDICCATE share one shape: a principal,
        /// an out table and the ID string.
        /// </summary>
        long m_lngGetExistSetting(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        long GetBEDCHARGECATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        long GetEATDICCATE(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Here p_strHjalririaID comes before the out table, unlike every other member. Positional
        /// callers must keep this order.
        /// </summary>
        long m_lngGetChargNotConfirm(IPrincipal p_objPrincipal, string p_strRegisterid, string p_strHjalririaID, out DataTable p_dtbCharg);

    }
}
