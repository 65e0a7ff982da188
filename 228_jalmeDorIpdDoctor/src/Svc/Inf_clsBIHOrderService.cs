/*
 * Declares a service contract over clsBIHOrder records and has no method bodies of its own.
 * Callers hold an Inf_clsBIHOrderService and pass in orders, ID strings, ArrayLists and
 * DataTables. Most results come back through out and ref parameters, while the return value is
 * usually a long. Most members take an IPrincipal first and end with p_strHjalririaID, and many
 * order-changing calls also carry an enmHjalriria together with a clsBIHPatientInfo. The interface
 * holds no state and fixes no order of calls. Any sequencing, such as passing an ID from one
 * member's out parameter into another member, is left to the caller and the implementation.
 */
namespace jalmeDor.Ipd.Doctor.Svc
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Cp.ValueObject;
    using jalmeDor.Ipd.ValueObject;
    using jalmeDor.Lis.ValueObject;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;

    /// <summary>
    /// This ComImport takes two strings: an assembly file name and the full name of a type in
    /// jalmeDor.Ipd.Doctor.Svc. The parameterless System.Runtime.InteropServices attribute cannot
    /// take these arguments, so this one comes from one of the imported namespaces. If the
    /// implementing type or its assembly is renamed, both strings must be kept in step with it.
    /// </summary>
    [ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsBIHOrderService")]
    public interface Inf_clsBIHOrderService
    {
        /// <summary>
        /// objReqVo is typed as object, so the compiler checks nothing about what is passed. The
        /// caller must know which concrete type goes there, alongside the bool PD and the name
        /// string.
        /// </summary>
        long AddorDelete(IPrincipal p_objPrincipal, object objReqVo, bool PD, string name, string p_strHjalririaID);
        /// <summary>
        /// blnLetter and blnNumber take one string plus the hjalriria ID and give their answer
        /// directly as a bool, not as a long with an out value. Neither needs an IPrincipal.
        /// </summary>
        bool blnLetter(string m_objstrChar, string p_strHjalririaID);
        bool blnNumber(string m_objstrChar, string p_strHjalririaID);
        /// <summary>
        /// The two overloads that take the list by ref may replace the caller's list object, so
        /// re-read the variable after the call. The overload taking enmHjalriria and the patient has
        /// no IPrincipal.
        /// </summary>
        void ExecOrderToChargeItem(IPrincipal p_objPrincipal, clsBIHOrder order, string p_strHjalririaID);
        void ExecOrderToChargeItem(IPrincipal p_objPrincipal, clsBIHOrder order, ref List<clsORDERCHARGEDEPT_VO> m_arrORDERCHARGEDEPT, string p_strHjalririaID);
        /// <summary>
        /// Instead of an IPrincipal, this overload takes an enmHjalriria and a clsBIHPatientInfo,
        /// so the caller must have both in hand before the call.
        /// </summary>
        void ExecOrderToChargeItem(clsBIHOrder order, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, ref List<clsORDERCHARGEDEPT_VO> m_arrORDERCHARGEDEPT, string p_strHjalririaID);
        /// <summary>
        /// Unlike the first ExecOrderToChargeItem, the single-order form here takes no IPrincipal.
        /// The two ref forms below need a definitely assigned list variable, which may be null, and
        /// may hand back a different list object.
        /// </summary>
        void UsageToChargeItem(clsBIHOrder order, string p_strHjalririaID);
        void UsageToChargeItem(clsBIHOrder order, clsBIHPatientInfo objPatient, ref List<clsORDERCHARGEDEPT_VO> m_arrORDERCHARGEDEPT, string p_strHjalririaID);
        void UsageToChargeItem(IPrincipal p_objPrincipal, clsBIHOrder order, ref List<clsORDERCHARGEDEPT_VO> m_arrORDERCHARGEDEPT, string p_strHjalririaID);
        /// <summary>
        /// The department items arrive as a plain array rather than by ref. The implementation can
        /// change the array's elements, but it cannot give the caller a different array.
        /// </summary>
        long UpdateOrderToChargeItem(IPrincipal p_objPrincipal, clsBIHOrder order, clsORDERCHARGEDEPT_VO[] m_arrDept_Vo, string p_strHjalririaID);
        /// <summary>
        /// The yes-or-no answer comes back in the out bool m_blSystemRole, separate from the long
        /// return. m_lngAddGetAccessPower below uses the same pattern with m_blAcess.
        /// </summary>
        long GetTheSystemRole(IPrincipal p_objPrincipal, string m_strEmpID, out bool m_blSystemRole, string p_strHjalririaID);
        long m_GetItemByUsageIDAndItemID(IPrincipal p_objPrincipal, string p_strITEMID_CHR, string p_strUSAGEID_CHR, out clsChargeItem_VO[] objResult, string p_strHjalririaID);
        /// <summary>
        /// Answers with a bool directly. The current order ID is passed alongside the grade-nurse
        /// dictionary ID and the register ID.
        /// </summary>
        bool m_blnJudgeExistGradeNurse(IPrincipal p_objPrincipal, string p_strRegisterId, string strGradeNurseOrderDicId, string p_strCurrOrderId, string p_strHjalririaID);
        /// <summary>
        /// Returns a bool and also always assigns two out strings on a normal return, whatever that
        /// bool is.
        /// </summary>
        bool m_blnShiying(IPrincipal p_objPrincipal, string strOrderID, out string strRemark, out string strItemName, string p_strHjalririaID);
        /// <summary>
        /// The new sequence number comes back in out int p_intSeq, not in the long return.
        /// </summary>
        long m_lngAddConfig(IPrincipal p_objPrincipal, string p_strMedStorageID, int p_intBihStorageType, out int p_intSeq, string p_strHjalririaID);
        long m_lngAddGetAccessPower(IPrincipal p_objPrincipal, string m_strEmpID, out bool m_blAcess, string p_strHjalririaID);
        long m_lngAddGetSPECORDERCATE(IPrincipal p_objPrincipal, out clsSPECORDERCATE m_objSpecateVo, string p_strHjalririaID);
        long m_lngAddNewCheckByOrderID(IPrincipal p_objPrincipal, clsBIHOrder p_objBIHOrder, out DataTable p_dtResultArr, string p_strHjalririaID);
        /// <summary>
        /// Every m_lngAddNewOrder overload puts the out ID second, before the order. Single-order
        /// forms give one string, and the array forms take clsBIHOrder[] plus p_blnIsSameNO and
        /// give back string[]. The argument after the order picks the variant: none, a
        /// clsBIHCheckRequisitionVO, an enmHjalriria with a patient, or an int recipe number.
        /// </summary>
        long m_lngAddNewOrder(IPrincipal p_objPrincipal, out string p_strRecordID, clsBIHOrder p_objRecord, string p_strHjalririaID);
        long m_lngAddNewOrder(IPrincipal p_objPrincipal, out string p_strRecordID, clsBIHOrder p_objRecord, clsBIHCheckRequisitionVO reqVO, string p_strHjalririaID);
        long m_lngAddNewOrder(IPrincipal p_objPrincipal, out string p_strRecordID, clsBIHOrder p_objRecord, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        /// <summary>
        /// p_strRecordIDArr is assigned by the implementation. Nothing in the signature ties its
        /// length to p_objRecordArr, so check its length before pairing IDs with the input orders
        /// by position.
        /// </summary>
        long m_lngAddNewOrder(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, clsBIHOrder[] p_objRecordArr, bool p_blnIsSameNO, string p_strHjalririaID);
        long m_lngAddNewOrder(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, clsBIHOrder[] p_objRecordArr, bool p_blnIsSameNO, clsBIHCheckRequisitionVO reqVO, string p_strHjalririaID);
        long m_lngAddNewOrder(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, clsBIHOrder[] p_objRecordArr, bool p_blnIsSameNO, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        long m_lngAddNewOrder(IPrincipal p_objPrincipal, out string p_strRecordID, clsBIHOrder p_objRecord, int p_intRecipeNo, string p_strHjalririaID);
        /// <summary>
        /// Unlike m_lngAddNewOrder, the out ID comes last here, just before the hjalriria ID. The
        /// order array arrOrder is an extra input beside the single order.
        /// </summary>
        long m_lngAddNewOrderAndChanged(IPrincipal p_objPrincipal, clsBIHOrder p_objRecord, clsBIHOrder[] arrOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, out string p_strRecordID, string p_strHjalririaID);
        /// <summary>
        /// The group forms take an untyped ArrayList, so the compiler does not check the element
        /// types. A wrong element type only shows up when the implementation reads it. The out
        /// string[] follows the same pattern as the array forms of m_lngAddNewOrder.
        /// </summary>
        long m_lngAddNewOrderByGroup(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, ArrayList p_RecordArr, string p_strHjalririaID);
        long m_lngAddNewOrderByGroup(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, ArrayList p_RecordArr, clsBIHCheckRequisitionVO reqVO, string p_strHjalririaID);
        /// <summary>
        /// This group variant also takes the register ID, the pathway ID and the current node, with
        /// no enmHjalriria or patient.
        /// </summary>
        long m_lngAddNewOrderByGroupLCLJ(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, ArrayList p_RecordArr, string p_strRegisterId, string p_strCpId, int p_intNowNode, string p_strHjalririaID);
        /// <summary>
        /// This is the group counterpart of the enmHjalriria-and-patient overloads of
        /// m_lngAddNewOrder.
        /// </summary>
        long m_lngAddNewOrderByGroup(IPrincipal p_objPrincipal, out string[] p_strRecordIDArr, ArrayList p_RecordArr, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        /// <summary>
        /// m_lngAddNewOrderNotSubAdd has the same three single-order variants as m_lngAddNewOrder:
        /// plain, with a requisition, and with an enmHjalriria and a patient. The out ID again
        /// comes second.
        /// </summary>
        long m_lngAddNewOrderNotSubAdd(IPrincipal p_objPrincipal, out string p_strRecordID, clsBIHOrder p_objRecord, string p_strHjalririaID);
        long m_lngAddNewOrderNotSubAdd(IPrincipal p_objPrincipal, out string p_strRecordID, clsBIHOrder p_objRecord, clsBIHCheckRequisitionVO reqVO, string p_strHjalririaID);
        long m_lngAddNewOrderNotSubAdd(IPrincipal p_objPrincipal, out string p_strRecordID, clsBIHOrder p_objRecord, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        /// <summary>
        /// Takes no IPrincipal. Its only inputs are the register ID and the bool blnType.
        /// </summary>
        long m_lngAddSingleDiseases(string strRegisterID, bool blnType, string p_strHjalririaID);
        /// <summary>
        /// The out long p_lngSeriesID has the same type as the p_lngSeriesID input of
        /// m_lngUpdateSpecialOrder.
        /// </summary>
        long m_lngAddSpecialMedRegister(IPrincipal p_objPrincipal, clsSpecialMedRegister_VO p_SMRvo, out long p_lngSeriesID, string p_strHjalririaID);
        /// <summary>
        /// Several order IDs travel in one string, strOrderIDs, rather than the string[] used by
        /// m_lngDeleteOrder and m_lngStopOrder. How they are separated is left to the
        /// implementation.
        /// </summary>
        long m_lngBihOrderDrawBack(IPrincipal p_objPrincipal, string strOrderIDs, string p_strHjalririaID);
        /// <summary>
        /// The three List&lt;string&gt; arguments are reference types. Any items the implementation
        /// adds to them or removes from them are visible to the caller after the call.
        /// </summary>
        long m_lngBlankOutOrder(IPrincipal p_objPrincipal, string[] p_strBlankOutOrderIDArr, string DELETERID_CHR, string DELETERNAME_VCHR, List<string> m_glsMedOrderID, List<string> p_glstLisInter, List<string> p_glstPacsInter, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        long m_lngBoolOrderIsOld(IPrincipal p_objPrincipal, string p_strDeptId, out int p_intParm, string p_strHjalririaID);
        long m_lngChangePatientDiagnoseByRegisterID(IPrincipal p_objPrincipal, string strRegisterId, string strIcdCode, string strDiagnose, string p_strHjalririaID);
        long m_lngCheckOPSApply(IPrincipal p_objPrincipal, string p_objOrderID, out long lngAfficeted, string p_strHjalririaID);
        /// <summary>
        /// Takes no IPrincipal. Exist is a ref bool, so it must be assigned before the call and may
        /// be changed. arrOrderID and ArrFlag are two separate untyped ArrayLists passed side by
        /// side.
        /// </summary>
        long m_lngCheckOrderStatus(ArrayList arrOrderID, ArrayList ArrFlag, ref bool Exist, string p_strHjalririaID);
        long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, string p_strRegisterID, out int p_intStatus, string p_strHjalririaID);
        long m_lngConfigOrderColor(IPrincipal p_objPrincipal, clsOrderColorSetVO p_objOrderColorVO, string p_strHjalririaID);
        long m_lngCreateOrder(IPrincipal p_objPrincipal, clsBIHOrder objOrder, string p_strHjalririaID);
        long m_lngCurrentOrderDoctorSign(IPrincipal p_objPrincipal, string strOrderID, string p_strHjalririaID);
        long m_lngDclUpMidOrd(IPrincipal p_objPrincipal, string strRegisterID, string m_strEmpID, string p_strHjalririaID);
        long m_lngDelAllergicInfo(IPrincipal p_objPrincipal, string p_strPatientID, DateTime p_dtmCreateDate, string p_strHjalririaID);
        long m_lngDeleChangeofOrder(IPrincipal p_objPrincipal, clsBIHOrder objOrder, string p_strHjalririaID);
        /// <summary>
        /// The second overload adds a string[] of continue IDs and an employee ID next to the order
        /// IDs.
        /// </summary>
        long m_lngDeleteOrder(IPrincipal p_objPrincipal, string[] p_strDeleteOrderIDArr, string p_strHjalririaID);
        long m_lngDeleteOrder(IPrincipal p_objPrincipal, string[] p_strDeleteOrderIDArr, string[] p_strDeleteContinueIDArr, string p_strEmpID, string p_strHjalririaID);
        long m_lngDeleteOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);
        long m_lngDeleteSpecialMed(IPrincipal p_objPrincipal, string[] m_strOrderID, string p_strHjalririaID);
        /// <summary>
        /// The row count comes back in out int p_intRowcount, apart from the long return.
        /// </summary>
        long m_lngExecuteOrder(IPrincipal p_objPrincipal, string p_strOrderId, string p_strDeptId, out int p_intRowcount, string p_strHjalririaID);
        long m_lngFindSendArea(IPrincipal p_objPrincipal, string m_strAreaID, out DataTable objDT, string p_strHjalririaID);
        long m_lngGetArrOrderByOrderID(IPrincipal p_objPrincipal, ArrayList m_arrORDERID_CHR, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
        long m_lngGetAidOrderCateByID(IPrincipal p_objPrincipal, string p_strID, out clsT_aid_bih_ordercate_VO p_objResult, string p_strHjalririaID);
        long m_lngGetAidRecipefreqByID(IPrincipal p_objPrincipal, string p_strID, out clsT_aid_recipefreq_VO p_objResult, string p_strHjalririaID);
        long m_lngGetBIHChargeFromDEPT(IPrincipal p_objPrincipal, string m_strOrderid_chr, out DataTable m_dtChargeList, string p_strHjalririaID);
        long m_lngGetCardIDByID(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strCardID, string p_strHjalririaID);
        /// <summary>
        /// Two overloads share this name. This one takes an item ID and a usage ID. The other takes
        /// the numbers directly. Both give back a double amount.
        /// </summary>
        long m_lngGetChargeBIHUsage(IPrincipal p_objPrincipal, string strITEMID_CHR, string strUSAGEID_CHR, out double p_dblMoney, string p_strHjalririaID);
        /// <summary>
        /// p_dblPrice, p_dblQTY and p_dblUnitDosage are all double, and p_intTIMES and p_intType
        /// are both int. Mixing up two values of the same type still compiles. Named arguments
        /// guard against it.
        /// </summary>
        long m_lngGetChargeBIHUsage(IPrincipal p_objPrincipal, double p_dblPrice, int p_intTIMES, double p_dblQTY, int p_intType, double p_dblUnitDosage, out double p_dblMoney, string p_strHjalririaID);
        /// <summary>
        /// m_lngGetChargeClinicUsage has exactly the same parameter list as the numeric
        /// m_lngGetChargeBIHUsage. The method name alone decides which one runs.
        /// </summary>
        long m_lngGetChargeClinicUsage(IPrincipal p_objPrincipal, double p_dblPrice, int p_intTIMES, double p_dblQTY, int p_intType, double p_dblUnitDosage, out double p_dblMoney, string p_strHjalririaID);
        /// <summary>
        /// The three m_lngGetChargeNotMainItem overloads take no IPrincipal and give back a
        /// decimal. The inputs are either value objects or raw counts. In the third form, quantity
        /// is an int and dosage is decimal, unlike the double quantity in the usage methods above.
        /// </summary>
        long m_lngGetChargeNotMainItem(clsT_aid_recipefreq_VO p_objRecipeFreq, clsT_aid_bih_orderdic_charge_VO p_objOrderdicCharge, out decimal p_dmlGet, string p_strHjalririaID);
        long m_lngGetChargeNotMainItem(int p_intTIMES, clsT_aid_bih_orderdic_charge_VO p_objOrderdicCharge, out decimal p_dmlGet, string p_strHjalririaID);
        long m_lngGetChargeNotMainItem(int p_intTIMES, int p_intQTY, int p_intType, decimal p_dmlDosage, decimal p_dmlUnitDosage, out decimal p_dmlGet, string p_strHjalririaID);
        long m_lngGetCheckByFindString(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtResultArr, string p_strHjalririaID);
        /// <summary>
        /// IsCmrFlag follows p_strHjalririaID, unlike the trailing pattern elsewhere. Named
        /// arguments guard against swapping the bools.
        /// </summary>
        long m_lngGetCommonOrderDicChargeByCode(IPrincipal p_objPrincipal, string p_strFindString, string strEmpid_chr, int m_intClass, string m_strORDERCATEID_CHR, bool m_blLessMedControl, out clsBIHOrderDic[] arrDic, out DataSet m_dsDicChargeSet, enmHjalriria p_enmHjalriria, string p_strHjalririaID, bool IsCmrFlag);
        /// <summary>
        /// These pathway lookups pass the IDs along as strings, with the current node as an int.
        /// m_lngGetCpListByDiag puts its out p_strCpId before the register ID and diagnosis inputs.
        /// </summary>
        long m_lngGetCpForPatientIn(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetCpIdByRegisterId(IPrincipal p_objPrincipal, string p_strRegisterId, out string p_strCpId, string p_strHjalririaID);
        long m_lngGetCpListByDiag(IPrincipal p_objPrincipal, out string p_strCpId, string strRegisterID, string strDiag, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetCpNowNodePatient(IPrincipal p_objPrincipal, string p_strRegisterId, string p_strCpId, out int p_intNowNode, out string p_strNodeDec, string p_strHjalririaID);
        long m_lngGetDept(IPrincipal p_objPrincipal, string p_strSome, out DataTable p_dtbValue, string p_strHjalririaID);
        /// <summary>
        /// Takes no IPrincipal. The doctors come back as a typed clsBIHDoctor[] rather than a
        /// DataTable.
        /// </summary>
        long m_lngGetDoctorsList(string p_strFindString, string m_strDeptid_chr, out clsBIHDoctor[] m_objDoctorArr, string p_strHjalririaID);
        /// <summary>
        /// The hjalriria ID comes before the out DataTable here, and there is no IPrincipal.
        /// </summary>
        long m_lngGetDoctorRecipePurview(string DoctID, string p_strHjalririaID, out DataTable dt);
        long m_lngGetEmp(IPrincipal p_objPrincipal, string p_strSome, out DataTable p_dtbValue, string p_strHjalririaID);
        /// <summary>
        /// Two string parameters differ only in case, p_strHjalririaId and p_strHjalririaID. Callers
        /// must rely on position to tell them apart.
        /// </summary>
        long m_lngGetExecDeptID(IPrincipal p_objPrincipal, string strOrderDicID, string p_strHjalririaId, out string strExecDeptId, string p_strHjalririaID);
        /// <summary>
        /// Takes a group ID together with an array of orderdic IDs and fills one DataTable of
        /// stocks for all of them.
        /// </summary>
        long m_lngGetGroupMedicineStocks(IPrincipal p_objPrincipal, string p_strGroupID, string[] p_strOrderDicIdArr, out DataTable p_dtbMedicineStocks, string p_strHjalririaID);
        /// <summary>
        /// Has no out parameter, so the long return is the only result.
        /// </summary>
        long m_lngGetHASPRESCRIPTIONRIGHT(IPrincipal p_objPrincipal, string p_strDoctorID, string p_strHjalririaID);
        long m_lngGetIcdCodeByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetInfectAliasInfo(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// The hjalriria ID is spelled p_strHjalririaId and comes before the out parameter. There is
        /// no IPrincipal.
        /// </summary>
        long m_lngGetItemInfoByOrderDic(string p_strOrderDic, string p_strHjalririaId, out DataTable dtResult);
        /// <summary>
        /// The two Zalranex lookups differ only by key, an orderdic ID or a user code. Both fill an
        /// out DataTable.
        /// </summary>
        long m_lngGetZalranexByOrderdicID(IPrincipal p_objPrincipal, string p_strOrderdicID, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetZalranexByUserCode(IPrincipal p_objPrincipal, string p_strUserCode, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// The measure methods have the same shape as the numeric charge usage methods, minus the
        /// price. The result is a double in p_dblGet.
        /// </summary>
        long m_lngGetMeasureBIHUsage(IPrincipal p_objPrincipal, int p_intTIMES, double p_dblQTY, int p_intType, double p_dblUnitDosage, out double p_dblGet, string p_strHjalririaID);
        long m_lngGetMeasureClinicUsage(IPrincipal p_objPrincipal, int p_intTIMES, double p_dblQTY, int p_intType, double p_dblUnitDosage, out double p_dblGet, string p_strHjalririaID);
        /// <summary>
        /// Takes two separate hjalriria strings, a code and an ID, and no IPrincipal.
        /// m_lngGetMZGHInfo takes only the ID.
        /// </summary>
        long m_lngGetMZBLInfo(string RegisterID, string m_strHJALRIRIACode, string m_strHJALRIRIAID_CHR, out DataTable dtResult);
        /// <summary>
        /// Unlike m_lngGetMZBLInfo, this takes one hjalriria string and no code. Neither method has
        /// an IPrincipal.
        /// </summary>
        long m_lngGetMZGHInfo(string RegisterID, string m_strHJALRIRIAID_CHR, out DataTable dtResult);
        /// <summary>
        /// Takes no IPrincipal. A DataTable goes in and a clsBIHOrder[] comes out.
        /// </summary>
        long m_lngGetOrderArrFromDataTableNew(DataTable objDT, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
        long m_lngGetOrderCate(IPrincipal p_objPrincipal, out clsBIHOrderCate[] arrCate, string p_strHjalririaID);
        long m_lngGetOrderCateByLimit(IPrincipal p_objPrincipal, ArrayList p_objCateID, out clsT_aid_bih_ordercate_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetOrderCateIDByOrderdiciID(IPrincipal p_objPrincipal, string p_strOrderID, out string p_strOrderCateID, string p_strHjalririaID);
        /// <summary>
        /// Both m_lngGetOrderCommit overloads take an area ID. This one has a begin and an end bed
        /// number. The next one has a single string of bed IDs. An extra or missing string argument
        /// silently selects the other overload.
        /// </summary>
        long m_lngGetOrderCommit(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedBeginNO, string p_strBedEndNO, out clsCommitOrder[] p_objCommitOrderArr, string p_strHjalririaID);
        long m_lngGetOrderCommit(IPrincipal p_objPrincipal, string p_strAreaID, string p_strBedIDs, out clsCommitOrder[] p_objCommitOrderArr, string p_strHjalririaID);
        long m_lngGetOrderCommitByEmpID(IPrincipal p_objPrincipal, string CREATORID_CHR, string p_strAreaID, string p_strBedIDs, out clsCommitOrder[] p_objCommitOrderArr, string p_strHjalririaID);
        /// <summary>
        /// The bool p_blnChangeCreator comes after the out array. Without it, the overload below is
        /// used.
        /// </summary>
        long m_lngGetOrderCommitByEmpIDAndRegisterID(IPrincipal p_objPrincipal, string CREATORID_CHR, string m_strRegisterID, out clsCommitOrder[] p_objCommitOrderArr, bool p_blnChangeCreator, string p_strHjalririaID);
        long m_lngGetOrderCommitByEmpIDAndRegisterID(IPrincipal p_objPrincipal, string CREATORID_CHR, string m_strRegisterID, out clsCommitOrder[] p_objCommitOrderArr, string p_strHjalririaID);
        /// <summary>
        /// strApp and intSampleFlag are ref. Both must hold values before the call, and both may
        /// come back changed.
        /// </summary>
        long m_lngGetOrderCommitByOrderID(IPrincipal p_objPrincipal, ref string strApp, string strNewDic, ref int intSampleFlag, string strOrderID, string p_strHjalririaID);
        long m_lngGetOrderDec(IPrincipal p_objPrincipal, string p_strOrderID, out string strOrderDec, string p_strHjalririaID);
        long m_lngGetOrderDicByID(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out clsBIHOrderDic[] arrDic, string p_strHjalririaID);
        long m_lngGetOrderdicByOrdericid(IPrincipal p_objPrincipal, string p_strOrdericid, out clsT_bse_bih_orderdic_VO p_objResult, string p_strHjalririaID);
        long m_lngGetOrderdicChargeByOrderID(IPrincipal p_objPrincipal, string p_strOrderID, out clsT_aid_bih_orderdic_charge_VO[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// Gives back two results: an order array and a charge DataTable. The recipe numbers come
        /// in as an untyped ArrayList.
        /// </summary>
        long m_lngGetOrderStopByRECIPENO_INT(IPrincipal p_objPrincipal, ArrayList m_arrRecipenNo, string registerid_chr, out clsBIHOrder[] arrOrder, out DataTable m_dtChargeList, string p_strHjalririaID);
        long m_lngGetORDERDESCByCode(IPrincipal p_objPrincipal, string p_strFindString, out DataTable objDT, string p_strHjalririaID);
        long m_lngGetOutOrder(IPrincipal p_objPrincipal, ArrayList arrOutOrder, out clsBIHOrder[] p_objVOArr, string p_strHjalririaID);
        /// <summary>
        /// Two out ints are assigned on a normal return, intRecipeNo and intRecipeNo2.
        /// </summary>
        long m_lngGetParentRecipeNO(IPrincipal p_objPrincipal, string m_strOrderid_chr, out int intRecipeNo, out int intRecipeNo2, string p_strHjalririaID);
        long m_lngGetPatientInfo(IPrincipal p_objPrincipal, string p_strRegisterid, out clsBihPatient_VO objOPSApplyVO, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// These overloads differ only in the type of the out parameter, bool or
        /// clsMEDICINEPREPTYPE_VO. A call with out var cannot choose between them. Declare the
        /// variable's type explicitly.
        /// </summary>
        long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out bool m_blIsType, string p_strHjalririaID);
        long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID);
        long m_lngGetSampleByFindString(IPrincipal p_objPrincipal, string p_strFind, out DataTable p_dtResultArr, string p_strHjalririaID);
        long m_lngGetShiying(IPrincipal p_objPrincipal, string strOrderID, string strItemID, out string strShiying, string p_strHjalririaID);
        long m_lngGetSpecialMed(IPrincipal p_objPrincipal, string p_strOrderdicid, out bool p_blnSpcecialMed, string p_strHjalririaID);
        /// <summary>
        /// The date range is two DateTime values, which cannot be null. The remaining string
        /// filters sit between the range and the out DataTable.
        /// </summary>
        long m_lngGetSpecialMedReport(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strDeptID, string p_strDoctorID, string p_strInpatientID, string p_strLastname, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetSpChargeItemIDType(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetYBStatus(IPrincipal p_objPrincipal, string hos_code, string[] m_strChargeIDArr, out Hashtable m_htbYBClass, string p_strHjalririaID);
        /// <summary>
        /// Returns a bool, not a long, even though its prefix matches the long-returning members.
        /// It takes no IPrincipal.
        /// </summary>
        bool m_lngGetMedicineidByPutMedtype(string p_strMEDICINEID, string p_strHjalririaID);
        long m_lngInsertAdmissionDiag(clsCpPatient_VO objExeProVO, string m_strReason, string m_strStatus, string p_strHjalririaID);
        /// <summary>
        /// The Dictionary&lt;int, decimal&gt; here has the same type as the p_DicDef and p_gDicDef
        /// arguments of the stop and out-order methods. The handler ID and name are passed as a
        /// pair.
        /// </summary>
        long m_lngInsertOPERATIONOrder(IPrincipal p_objPrincipal, clsBIHOrder order, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        long m_lngInsertChangeAreaOrder(IPrincipal p_objPrincipal, string m_strRegisterID, clsBIHOrder order, string p_strHandlersID, string p_strHandlers, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        long m_lngInsertOutHisOrder(IPrincipal p_objPrincipal, clsBIHOrder order, string p_strHandlersID, string p_strHandlers, bool m_blAuto, Dictionary<int, decimal> p_gDicDef, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        long m_lngIsCheckStatusTwice(IPrincipal p_objPrincipal, string p_strRegisterId, out bool p_blnIsCheckStatusTwice, string p_strHjalririaID);
        /// <summary>
        /// No IPrincipal. The limit is passed as a string, and the hjalriria parameter is lower-case
        /// hjalririaid_chr.
        /// </summary>
        long m_lngModifiesthenumber(string orderid_chr, string limitnum, string hjalririaid_chr);
        /// <summary>
        /// Takes one order with no enmHjalriria or patient, unlike the m_lngModifyOrder overloads
        /// below.
        /// </summary>
        long m_lngModifyNewRecipenNoOrder(IPrincipal p_objPrincipal, clsBIHOrder objOrder, string p_strHjalririaID);
        long m_lngModifyOrder(IPrincipal p_objPrincipal, clsBIHOrder objOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        /// <summary>
        /// The second overload adds an order array beside the single order.
        /// </summary>
        long m_lngModifyOrder(IPrincipal p_objPrincipal, clsBIHOrder objOrder, clsBIHOrder[] arrOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        /// <summary>
        /// objPatient comes before p_enmHjalriria here, the reverse of m_lngModifyOrder. The out
        /// lists and the error text are always assigned on a normal return. SendCheckArr is ref and
        /// may be replaced.
        /// </summary>
        long m_lngModifyOrderSQD(IPrincipal p_objPrincipal, clsBIHOrder objOrder, clsBIHOrder[] arrOrder, clsBIHPatientInfo objPatient, enmHjalriria p_enmHjalriria, clsLoginInfo p_objLoginInfo, ref ArrayList SendCheckArr, out ArrayList m_arrLisOrders, out bool blSend, out string strErrorMsg, string p_strHjalririaID);
        long m_lngModifyOrderWithSon(IPrincipal p_objPrincipal, clsBIHOrder objOrder, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        long m_lngMoneyCountNewOrder(IPrincipal p_objPrincipal, string p_strRegisterID, out decimal m_decMoneySum, string p_strHjalririaID);
        /// <summary>
        /// There are three ways to post. The first passes whole orders, the second passes ID
        /// strings with a post time and encryption list, and the third passes an area and a bed
        /// range. In every form the doctor ID and name follow.
        /// </summary>
        long m_lngPostOrder(IPrincipal p_objPrincipal, clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName, string p_strHjalririaID);
        long m_lngPostOrder(IPrincipal p_objPrincipal, string[] arrOrderID, string strDoctorID, string strDoctorName, DateTime dtPost, List<clsDSEncryption_VO> p_lstEncryptionVO, string p_strHjalririaID);
        long m_lngPostOrder(IPrincipal p_objPrincipal, string strAreaID, string strBedBegin, string strBedEnd, string strDoctorID, string strDoctorName, string p_strHjalririaID);
        /// <summary>
        /// Combines posting by ID with SendCheckArr. That ref ArrayList may be replaced, while
        /// m_arrLisOrders and strErrorMsg are always assigned on a normal return.
        /// </summary>
        long m_lngPostOrderCreateApplication(IPrincipal p_objPrincipal, string[] arrOrderID, string strDoctorID, string strDoctorName, DateTime dtPost, List<clsDSEncryption_VO> p_lstEncryptionVO, clsLoginInfo p_objLoginInfo, enmHjalriria p_enmHjalriria, ref ArrayList SendCheckArr, out ArrayList m_arrLisOrders, out string strErrorMsg, string p_strHjalririaID);
        long m_lngRecoverStopedOrder(IPrincipal p_objPrincipal, string[] p_strOrderIDArr, string p_strHjalririaID);
        long m_lngReformingOrder(IPrincipal p_objPrincipal, clsBIHOrder order, string p_strRegisterID, Dictionary<string, string> p_gdicOrderIDs, string p_strEmpID, string p_strEmpName, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strHjalririaID);
        long m_lngRetractOrder(IPrincipal p_objPrincipal, clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName, string p_strHjalririaID);
        long m_lngReturnOrder(IPrincipal p_objPrincipal, string p_strReturnOrderID, string p_strReturnReason, string strDoctorID, string strDoctorName, string p_strHjalririaID);
        /// <summary>
        /// Takes no IPrincipal. Register ID, order ID and handler come in as four strings in a row,
        /// so their order matters.
        /// </summary>
        long m_lngRevokeOutHisOrder(string p_strRegisterID, string p_strOrderID, string p_strHandlersID, string p_strHandlers, string p_strHjalririaID);
        long m_lngSaveAllergicInfo(IPrincipal p_objPrincipal, clsAllergic_VO p_objAllergicVO, string p_strHjalririaID);
        /// <summary>
        /// p_blnUpdate is the only bool among the inputs and travels with the settings object.
        /// </summary>
        long m_lngSaveUserSetting(IPrincipal p_objPrincipal, clsStorageUserSettingVO p_objUserSetting, bool p_blnUpdate, string p_strHjalririaID);
        long m_lngSaveYBLimitResult(IPrincipal p_objPrincipal, string p_strOrderID, string p_strOrderDicID, string p_strChargeItemID, string p_strYBLimitResult, string p_strYBLimitNum, string p_strHjalririaID);
        /// <summary>
        /// The first overload also takes m_gdicOrderDefTime, a Dictionary&lt;string, DateTime&gt;.
        /// Without it, the next overload is used.
        /// </summary>
        long m_lngStopAllOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, Dictionary<string, DateTime> m_gdicOrderDefTime, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID);
        long m_lngStopAllOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID);
        /// <summary>
        /// The first overload takes order objects and a stop time. The second takes ID strings and
        /// the Dictionary&lt;int, decimal&gt;. m_lngStopOrderByDefTime adds a DateTime finish time
        /// to the ID form.
        /// </summary>
        long m_lngStopOrder(IPrincipal p_objPrincipal, clsBIHOrder[] arrOrder, string strDoctorID, string strDoctorName, DateTime m_dtStopTime, string p_strHjalririaID);
        long m_lngStopOrder(IPrincipal p_objPrincipal, string[] p_strStopOrderIDArr, string strDoctorID, string strDoctorName, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID);
        long m_lngStopOrderByDefTime(IPrincipal p_objPrincipal, string[] p_strStopOrderIDArr, string strDoctorID, string strDoctorName, Dictionary<int, decimal> p_DicDef, DateTime dtmFinish, string p_strHjalririaID);
        long m_lngStopOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHandlersID, string p_strHandlers, Dictionary<int, decimal> p_gDicDef, string p_strHjalririaID);
        /// <summary>
        /// This overload adds a stop date, a finish date and an int flag before the dictionary.
        /// </summary>
        long m_lngStopOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHandlersID, string p_strHandlers, DateTime p_dtmStopdate, DateTime p_dtmFinishDate, int p_intFlags, Dictionary<int, decimal> p_DicDef, string p_strHjalririaID);
        long m_lngUpdateExeDeptID(IPrincipal p_objPrincipal, string p_strSeq, string p_strExeDeptID, string p_strHjalririaID);
        /// <summary>
        /// Takes no IPrincipal. The orders are keyed by string in p_dicOrderID, and the pathway and
        /// node are passed as in m_lngAddNewOrderByGroupLCLJ.
        /// </summary>
        long m_lngUpdateNodeOrderGene(string p_strRegisterId, string p_strCpId, int p_intNowNode, Dictionary<string, clsBIHOrder> p_dicOrderID, string p_strHjalririaID);
        long m_lngUpdateOrderCreator(IPrincipal p_objPrincipal, string p_strRegister, string p_strCreatorID, string p_strCreator, List<string> p_lstRecipenNo, string p_strHjalririaID);
        long m_lngUpdateOrderDec(IPrincipal p_objPrincipal, string[] p_strDeleteOrderIDArr, string strOrderDec, string p_strHjalririaID);
        long m_lngUpdateOrderEndDate(IPrincipal p_objPrincipal, string[] p_arrOrderID, DateTime p_dtmFinishTime, string p_strHjalririaID);
        long m_lngUpdateOrders(IPrincipal p_objPrincipal, string p_McpID, string p_strHjalririaID);
        long m_lngUpdatePatientFlags(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);
        /// <summary>
        /// The series ID is a long, while p_lngOrderID is typed string despite its prefix.
        /// </summary>
        long m_lngUpdateSpecialOrder(IPrincipal p_objPrincipal, long p_lngSeriesID, string p_lngOrderID, string p_strHjalririaID);
        long m_lngUpdateTransfer(IPrincipal p_objPrincipal, string m_strRegisterID, string p_strHjalririaID);
        /// <summary>
        /// The string strEx comes after the out DataTable.
        /// </summary>
        long m_mthGetSysConfig(IPrincipal p_objPrincipal, out DataTable dt, string strEx, string p_strHjalririaID);
        /// <summary>
        /// Two outs are assigned on a normal return: one application object and an item array.
        /// </summary>
        long m_mthSendTestApplyBillByCommit(IPrincipal p_objPrincipal, clsLoginInfo p_objLoginInfo, List<clsCommitOrder> CommitArr, out clsLisInfAppInfo_VO objLMVO, out clsLIsInfApplyItem_VO[] itemArr_VO, string p_strHjalririaID);
        /// <summary>
        /// The out bool m_blHave comes before the input bool m_blSumit. Both are bool, so naming
        /// the arguments avoids confusion.
        /// </summary>
        long m_mthGegCheckByID(IPrincipal p_objPrincipal, string m_strORDERID_CHR, out bool m_blHave, bool m_blSumit, string p_strHjalririaID);
        /// <summary>
        /// Returns a string rather than a status and takes no IPrincipal. The inputs are a table
        /// name, an area ID and a bed range.
        /// </summary>
        string m_strGetPatientsSQL(string strTableName, string strAreaID, string strBedBegin, string strBedEnd, string p_strHjalririaID);
        string getOrderDicUserCodeById(IPrincipal p_objPrincipal, string id, string p_strHjalririaID);
        /// <summary>
        /// Returns the matching IDs directly as string[]. The filter is the int p_intStatus.
        /// </summary>
        string[] GetOrderIDSameRecipeNOForCommit(IPrincipal p_objPrincipal, string[] p_strOrderIDArr, int p_intStatus, string p_strHjalririaID);
        long Select_EMR_HIS(IPrincipal p_objPrincipal, string orderID, out DataTable dyinfo, string p_strHjalririaID);
        /// <summary>
        /// The bool return and the outs are separate results. m_arrLisOrders and strErrorMsg are
        /// assigned on every normal return.
        /// </summary>
        bool sendTheCheck(IPrincipal p_objPrincipal, clsLoginInfo p_objLoginInfo, enmHjalriria p_enmHjalriria, ref ArrayList SendCheckArr, out ArrayList m_arrLisOrders, out string strErrorMsg, string p_strHjalririaID);
        long Selectt_patientandstudyinfo(IPrincipal p_objPrincipal, string orderID, out DataTable dyinfo, string p_strHjalririaID);
        /// <summary>
        /// Takes a long list of arguments: diagnoses as key-value pairs, a special flag, an order,
        /// handler details, a dictionary, a certificate object, an enmHjalriria with a patient, and
        /// employee details. Named arguments help keep the adjacent strings apart.
        /// </summary>
        long m_lngMethod4Complete3(IPrincipal p_objPrincipal, List<KeyValuePair<string, string>> p_lstDiag, bool p_blnIsSpecial, clsBIHOrder p_objOrder, string p_strHandlersID, string p_strHandlers, bool m_blnAuto, Dictionary<int, decimal> p_gDicDef, clsOutHosCertificateVO m_objOutHosCertificateVO, enmHjalriria p_enmHjalriria, clsBIHPatientInfo objPatient, string p_strEmpID, string p_strEmpName, string p_strHjalririaID);
        /// <summary>
        /// Shares the diagnosis list, special flag, certificate and employee arguments with
        /// m_lngMethod4Complete3, but takes a register ID and no order.
        /// </summary>
        long m_lngUpdateOutHosCertificate3(IPrincipal p_objPrincipal, string p_strRegisterID, List<KeyValuePair<string, string>> p_lstDiag, bool p_blnIsSpecial, string p_strHandlersID, clsOutHosCertificateVO m_objOutHosCertificateVO, string p_strEmpID, string p_strEmpName, string p_strHjalririaID);
        /// <summary>
        /// The plainest certificate call: just a register ID, a handler ID and the certificate
        /// object.
        /// </summary>
        long m_lngSaveOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHandlersID, clsOutHosCertificateVO m_objOutHosCertificateVO, string p_strHjalririaID);
    }
}
