/*
 * Declares six client-side contracts for nurse-ward order services, each bound by its ComImport
 * attribute to a class in Ipd.Nurse.Svc.dll. Most members take an IPrincipal first and a hjalriria
 * ID string, usually last. Results come back through out or ref parameters, and the return value
 * is a long, a bool or a string. Several names are overloaded on the type of their out parameter,
 * so the declared type of the caller's variable picks which service method runs. The last two
 * interfaces declare identical member lists but bind to different classes.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

using System.Collections;
using System.Collections.Generic;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// Binds this contract to a class named by assembly file and full type name, both given as
    /// strings, so the compiler does not catch a rename or move of that class. Most members return
    /// a long and take the hjalriria ID as their last argument.
    /// </summary>
    [ComImport("Ipd.Nurse.Svc.dll", "jalmeDor.Ipd.Nurse.Svc.clsBIHOrderExecuteService")]
    public interface Inf_clsBIHOrderExecuteService
    {
        /// <summary>
        /// The out dictionary has the same type as the p_gDicDeptTS input of
        /// m_lngGetExecOrderAndPatientByArea in the last two interfaces, so this result can be
        /// passed there unchanged.
        /// </summary>
        long m_lngGetTimeSpan(IPrincipal p_objPrincipal, out Dictionary<string, TimeSpan> p_gDicDeptDefTS, string p_strHjalririaID);
        /// <summary>
        /// Results come back as a string-keyed dictionary, not as a list aligned with the input
        /// IDs, so reading a key that is absent through the indexer throws KeyNotFoundException;
        /// TryGetValue avoids that.
        /// </summary>
        long m_lngCheckPatientStatus(IPrincipal p_objPrincipal, List<string> p_glsRegisterID, out Dictionary<string, string> p_glstResult, string p_strHjalririaID);
        /// <summary>
        /// Takes the same input shape as m_lngCheckPatientStatus but yields a decimal per key, so
        /// the amounts keep exact decimal arithmetic instead of double rounding.
        /// </summary>
        long m_lngGetInsChargeitem(IPrincipal p_objPrincipal, List<string> p_lstRegisterID, out Dictionary<string, decimal> p_dtnDiscount, string p_strHjalririaID);
        /// <summary>
        /// The three m_lngConfirmCurrentOrder overloads share their first two parameters. This one
        /// fills a DataTable, the next takes a bool and fills a list of strings, and the third
        /// fills a dictionary of clsOrderStatusVO. The out variable the caller declares decides
        /// which one is bound.
        /// </summary>
        long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID, out DataTable m_dtOrder, string p_strHjalririaID);
        /// <summary>
        /// blnCheck is the only extra input among the three overloads, and it sits before the out
        /// list.
        /// </summary>
        long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID, bool blnCheck, out List<string> m_glstNonExcutableOrder, string p_strHjalririaID);
        /// <summary>
        /// Yields one clsOrderStatusVO per string key rather than rows in a table.
        /// </summary>
        long m_lngConfirmCurrentOrder(IPrincipal p_objPrincipal, List<string> m_glstORDERID, out Dictionary<string, clsOrderStatusVO> p_dtnOrderStatus, string p_strHjalririaID);
        /// <summary>
        /// The two m_lngGetUsageInfo overloads differ only in whether the charge VOs come back as
        /// an array or as a string-keyed dictionary. Both also return the jagged array
        /// p_strParmArr.
        /// </summary>
        long m_lngGetUsageInfo(IPrincipal p_objPrincipal, List<string> p_glst3062Info, out clsBihPatientCharge_VO[] p_objPatientChargeVoArr, out string[][] p_strParmArr, string p_strHjalririaID);
        long m_lngGetUsageInfo(IPrincipal p_objPrincipal, List<string> p_glst3062Info, out Dictionary<string, clsBihPatientCharge_VO> p_dtnPatientChargeVo, out string[][] p_strParmArr, string p_strHjalririaID);
        /// <summary>
        /// p_str3062ParmArr has the same string[][] type as the p_strParmArr output of
        /// m_lngGetUsageInfo, so that output can be fed in here; the answer comes back as a bool
        /// array.
        /// </summary>
        long m_lngGetPatientTodayUsageInfo(IPrincipal p_objPrincipal, string p_strRegisterId, string[][] p_str3062ParmArr, out bool[] p_blnHaveArr, string p_strHjalririaID);
        /// <summary>
        /// Order IDs arrive in a non-generic ArrayList, so the compiler does not check the element
        /// type that callers add.
        /// </summary>
        long m_lngUpdateBihOrderExecConfirmer(IPrincipal p_objPrincipal, System.Collections.ArrayList m_strORDERID_Arr, string CONFIRMERID_CHR, string CONFIRMER_VCHR, string p_strHjalririaID);
        /// <summary>
        /// The typed overload takes LIS and PACS dictionaries keyed by int, a storage dictionary
        /// keyed by string, an enmHjalriria value and an int autoFlag. The hjalriria ID string
        /// comes before autoFlag, not last.
        /// </summary>
        long m_lngUpdateBihOrderExecConfirmer(IPrincipal p_objPrincipal, List<clsExecOrderVO> m_glstExecutablePhysicianOrderList, List<clsPatientNurseVO> p_glstNurseVO, Dictionary<int, clsLisInpatientInterface_VO> p_gDicLis, Dictionary<int, clsPacsInpatientInterface_VO> p_gDicPacs, Dictionary<string, clsDsStorageVO> p_dtnStorageVO, enmHjalriria p_enmHjalriria, string p_strHjalririaID, int autoFlag);
        /// <summary>
        /// Declared with the same signature in Inf_clsHISDoctorAdviceNoTransation_Svc. The two bind
        /// to different classes, so the interface the caller holds decides which implementation
        /// answers.
        /// </summary>
        long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID);
        /// <summary>
        /// Both bools sit next to each other, so swapping them still compiles. The stopped order
        /// IDs come back as a list.
        /// </summary>
        long m_lngGetOrderStopSign(IPrincipal p_objPrincipal, List<string> p_glsOrderList, bool m_blStopControl, bool m_blDeableMedControl, out List<string> p_glsStopOrderIDs, string p_strHjalririaID);
        /// <summary>
        /// The array overload returns a DataTable instead of a filtered ID list.
        /// </summary>
        long m_lngGetOrderStopSign(IPrincipal p_objPrincipal, string[] m_arrOrders, out DataTable m_dtOrderSign, string p_strHjalririaID);
        /// <summary>
        /// Takes the same input types as m_lngCheckMediniceGross, including p_int1131, but yields a
        /// double per key plus a flat clsDsStorageVO array.
        /// </summary>
        long m_lngGetMedicineKC(IPrincipal p_objPrincipal, Dictionary<string, List<string>> p_dtnMedID, int p_int1131, out Dictionary<string, double> p_dtnKCL, out clsDsStorageVO[] p_objDsStorageVOArr, string p_strHjalririaID);
        /// <summary>
        /// Needs no input besides identity and the hjalriria ID.
        /// </summary>
        long m_lngGetPharmacyInfo(IPrincipal p_objPrincipal, out Dictionary<string, string> p_dtnPharmacy, string p_strHjalririaID);
        /// <summary>
        /// Colour settings come back as an array, and no filter argument is taken.
        /// </summary>
        long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID);
        /// <summary>
        /// Another non-generic ArrayList input with no result besides the return value.
        /// </summary>
        long m_lngExecDrawOrderByOrderID(IPrincipal p_objPrincipal, System.Collections.ArrayList m_arrExecOrder, string p_strHjalririaID);
        /// <summary>
        /// Despite lacking the m_lng prefix it returns a long like its neighbours. The yes/no
        /// answer travels through ifAll, not through the return value.
        /// </summary>
        long IsAllPatSend(IPrincipal p_objPrincipal, string m_strAreaId, out bool ifAll, string p_strHjalririaID);
        /// <summary>
        /// The date is passed as a string, not a DateTime, so no date check happens on the caller's
        /// side.
        /// </summary>
        long m_lngCheckAreaTodayNoPutMedOrderInfo(IPrincipal p_objPrincipal, string p_strArea, string p_strDate, out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Takes an array of order IDs and gives no out data.
        /// </summary>
        long m_lngUpdateNoDrug(IPrincipal p_objPrincipal, string[] p_strOrderIdArr, string p_strHjalririaID);
        long m_lngDellORDERCHARGEDEPT(IPrincipal p_objPrincipal, string m_strSeq_int, string p_strHjalririaID);
        /// <summary>
        /// Returns storage VOs grouped in lists per key, a per-key clsMedChange_VO, and a
        /// DataTable, all in one call.
        /// </summary>
        long m_lngCheckMediniceGross(IPrincipal p_objPrincipal, Dictionary<string, List<string>> p_gdicDeptDefMedID, int p_int1131, out Dictionary<string, List<clsDsStorageVO>> p_gdicStroage, out Dictionary<string, clsMedChange_VO> p_gdicNewMed, out DataTable p_dtMedCodeInfo, string p_strHjalririaID);
        /// <summary>
        /// Sends a single PACS VO with no out result.
        /// </summary>
        long m_lngAddPart(IPrincipal p_objPrincipal, clsPacsInpatientInterface_VO m_objVO, string p_strHjalririaID);
        /// <summary>
        /// Unlike its m_lng-prefixed neighbours, this returns a string directly and has no out
        /// parameter.
        /// </summary>
        string m_lngQuerySeq(IPrincipal p_objPrincipal, string p_strHjalririaID);
        /// <summary>
        /// Patients come back as a DataTable for the given area string.
        /// </summary>
        long m_lngGetPersonListByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtPatients, string p_strHjalririaID);
        /// <summary>
        /// Takes both booking and attach-relation lists, while the next two members each take one
        /// of them. Their types match the out lists of m_mthSendCheckApplyBill, so its outputs can
        /// be passed straight in.
        /// </summary>
        long m_lngUpdateBookingAndAttachRelation(IPrincipal p_objPrincipal, List<clsOrderBooking> p_glstOrderBooking, List<clsATTACHRELATION_VO> p_glstATTACHRELATION, string p_strHjalririaID);
        long m_lngUpdateOrderBookingArr(IPrincipal p_objPrincipal, List<clsOrderBooking> p_glstOrderBooking, string p_strHjalririaID);
        long m_lngUpdateOrderAttachRelation(IPrincipal p_objPrincipal, List<clsATTACHRELATION_VO> p_glstATTACHRELATION, string p_strHjalririaID);
        /// <summary>
        /// The only input besides identity is the hjalriria ID; the department ID comes back
        /// through the out string.
        /// </summary>
        long m_lngGetUSDeptID(IPrincipal p_objPrincipal, out string strExecDeptId, string p_strHjalririaID);
        /// <summary>
        /// In both m_lngGetExecDeptID overloads the hjalriria ID comes before the trailing out
        /// argument, unlike the other members. Callers must follow this order.
        /// </summary>
        long m_lngGetExecDeptID(IPrincipal p_objPrincipal, string strOrderDicID, string p_strHjalririaID, out string strExecDeptId);
        /// <summary>
        /// This overload also returns strOrderDicID, so a caller holding only an order ID gets both
        /// IDs in one call. The hjalriria ID sits between the two outs.
        /// </summary>
        long m_lngGetExecDeptID(IPrincipal p_objPrincipal, string strOrderID, out string strOrderDicID, string p_strHjalririaID, out string strExecDeptId);
        /// <summary>
        /// Takes no IPrincipal, only a message string and the hjalriria ID.
        /// </summary>
        long m_lngCPCheckGZ(string strMess, string p_strHjalririaID);
        /// <summary>
        /// Here the hjalriria ID is the second argument, not the last. Two enmHjalriria values are
        /// passed, p_enmHjalriria and m_enmHjalriria. The three adjacent bools can be swapped and the
        /// call still compiles.
        /// </summary>
        long m_lngUpdateBihOrderExecConfirmer_NEW(IPrincipal p_objPrincipal, string p_strHjalririaID, List<clsExecOrderVO> m_glstExecutablePhysicianOrderList, List<clsPatientNurseVO> p_glstNurseVO, Dictionary<int, clsLisInpatientInterface_VO> p_gDicLis, Dictionary<int, clsPacsInpatientInterface_VO> p_gDicPacs, Dictionary<string, clsDsStorageVO> p_dtnStorageVO, enmHjalriria p_enmHjalriria, clsBihSendMed_VO SendMedVO, clsSPECORDERCATE SpecateVo, List<clsCommitOrder> SendCheckArr, Dictionary<string, List<clsCommitOrder>> dtnLisVOInfo, bool m_blSendLisBill, bool m_blnLisInterFace1147, bool m_blnLisInterFace, System.Collections.ArrayList p_arrUrgent, enmHjalriria m_enmHjalriria);
        /// <summary>
        /// p_dtPutTime is the only typed value here; the other seven parameters are strings, so
        /// passing them in the wrong order still compiles.
        /// </summary>
        long m_lngAreaMessage(IPrincipal p_objPrincipal, string p_strAreaId, System.DateTime p_dtPutTime, string p_strPuterId, string p_strPuterName, string p_strMedstoreId, string p_strComment, string p_strInsuput, string p_strHjalririaID);
        /// <summary>
        /// Takes two hjalriria ID strings, m_strHjalririaID and p_strHjalririaID, and returns a bool
        /// instead of a long.
        /// </summary>
        bool m_mthSendCheckApplyBill(IPrincipal p_objPrincipal, List<clsCommitOrder> p_glstSendCheck, string m_strHjalririaID, string m_strEmpID, enmHjalriria enmHjalriria, out List<clsOrderBooking> p_glstOrderBooking, out List<clsATTACHRELATION_VO> p_glstATTACHRELATION, string p_strHjalririaID);
        /// <summary>
        /// SendCheckArr and m_arrLisOrders are passed by ref. Both must be assigned before the
        /// call, and if the service assigns a new list, the caller's variable afterwards refers to
        /// that list.
        /// </summary>
        bool sendTheCheck(IPrincipal p_objPrincipal, ref List<clsCommitOrder> SendCheckArr, ref List<string> m_arrLisOrders, string m_strHjalririaID, enmHjalriria enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// 修改最大额度，如果额度为-1则表示不检查额度
        /// </summary>
        long m_lngUpdateLIMITRATE(string p_strRegisterId, double dblLimitRateMny, string p_strHjalririaID);
        /// <summary>
        /// 获取不足的药品信息
        /// </summary>
        long GetLackDtorageInfo(ref DataTable dt, string p_strHjalririaID, string p_strMedicineId, string p_strDrugstoreId, string p_strSeriesId);
    }
    /// <summary>
    /// Binds to clsCommonUseOrderDicSVC. Two of its five members take no IPrincipal.
    /// </summary>
    [ComImport("Ipd.Nurse.Svc.dll", "jalmeDor.Ipd.Nurse.Svc.clsCommonUseOrderDicSVC")]
    public interface Inf_clsCommonUseOrderDicSVC
    {
        /// <summary>
        /// Roles come back in a non-generic ArrayList, so callers must cast each element.
        /// </summary>
        long m_lngGetRolesByID(IPrincipal p_objPrincipal,string strEmpID, out ArrayList arrRoles, string p_strHjalririaID);
        /// <summary>
        /// Orders are passed in a non-generic Hashtable alongside a single OrderID string.
        /// </summary>
        long m_lngModifyTime(IPrincipal p_objPrincipal,DateTime newTime, string strEmpID, string strEmpName, Hashtable hasOrder, string OrderID, string p_strHjalririaID);
        /// <summary>
        /// SecondMaxTime is passed by ref, so it must be assigned before the call and may hold a
        /// different value afterwards.
        /// </summary>
        long m_lngGetExecute(IPrincipal p_objPrincipal,List<string> lstOrderID, out DataTable dt, ref string SecondMaxTime, string p_strHjalririaID);

        /// <summary>
        /// Takes a single DateTime with a list of order IDs and no IPrincipal. The next member has
        /// the same parameter list.
        /// </summary>
        long m_lngModifyCheckTime(DateTime newTime, string strEmpID, string strEmpName, List<string> p_listOrders, string p_strHjalririaID);
        //修改创建时间
        long m_lngModifyCreateTime(DateTime newTime, string strEmpID, string strEmpName, List<string> p_listOrders, string p_strHjalririaID);
    }
    /// <summary>
    /// Binds to clsDoctorAdviceSvc.
    /// </summary>
    [ComImport("Ipd.Nurse.Svc.dll", "jalmeDor.Ipd.Nurse.Svc.clsDoctorAdviceSvc")]
    public interface Inf_clsDoctorAdviceSvc
    {
        /// <summary>
        /// Looks up by one register ID and fills a DataTable.
        /// </summary>
        long m_lngGetOrderByRegisterid(IPrincipal p_objPrincipal,string registerid_chr, out DataTable m_dtChargeList, string p_strHjalririaID);

        /// <summary>
        /// 做转出操作时里列出病人信息
        /// </summary>
        long m_lngGetHistoryPatient(IPrincipal p_objPrincipal,string zyh, out DataTable m_dtHistoryPatient, string p_strHjalririaID);
        /// <summary>
        /// 取得医嘱列表
        /// 时间段          	   类别          					所属
        /// 当天结束-3			非长期医嘱               	医嘱录入界面
        /// 当天结束+3			ORDERCATEID = 3039          执行管理界面
        /// </summary>
        long m_lngGetTreeOrderTable(IPrincipal p_objPrincipal, string m_strRegisterID, out DataTable m_arrOrderExecTable, out DataTable m_arrTreeOrderTable, string p_strHjalririaID);
        /// <summary>
        /// Returns a single string through the out parameter for one order ID.
        /// </summary>
        long m_lngGetOrderCPClassName(IPrincipal p_objPrincipal, string p_strOrderID, out string p_strCPClassName, string p_strHjalririaID);
    }
    /// <summary>
    /// Binds to clsHISDoctorAdviceNoTransation_Svc.
    /// </summary>
    [ComImport("Ipd.Nurse.Svc.dll", "jalmeDor.Ipd.Nurse.Svc.clsHISDoctorAdviceNoTransation_Svc")]
    public interface Inf_clsHISDoctorAdviceNoTransation_Svc
    {
        /// <summary>
        /// Returns areas as a clsBIHArea array. The next member returns clsAreaInfoVO items in a
        /// list instead.
        /// </summary>
        long m_lngGetDeptInfo(IPrincipal p_objPrincipal, out clsBIHArea[] p_objAreaArr, string p_strHjalririaID);
        long m_lngGetAreaID(IPrincipal p_objPrincipal, out List<clsAreaInfoVO> p_lstAreaID, string p_strHjalririaID);
        /// <summary>
        /// Combines one register ID with a list of department IDs and returns an array of
        /// clsBIHOrder.
        /// </summary>
        long m_lngGetOrderByRegisterId(IPrincipal p_objPrincipal, string p_strRegisterid, List<string> p_glstDeptID, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
        /// <summary>
        /// Takes no input besides identity. Its clsSPECORDERCATE result has the type of the
        /// SpecateVo argument of m_lngUpdateBihOrderExecConfirmer_NEW.
        /// </summary>
        long m_lngGetSpecorderCateBySp(IPrincipal p_objPrincipal, out clsSPECORDERCATE objSpc, string p_strHjalririaID);
        /// <summary>
        /// intIncluded is a plain int next to the list of category IDs.
        /// </summary>
        long m_lngGetOrderCateVO(IPrincipal p_objPrincipal, List<string> OrderCateID, int intIncluded, out clsT_aid_bih_ordercate_VO[] p_objVOArr, string p_strHjalririaID);
        /// <summary>
        /// The three m_lngGetPutInfo overloads are told apart by their DateTime arguments. With
        /// none, it yields one VO plus a list. With a begin and an end, it yields a list plus a
        /// dictionary. With one create date, it yields a single VO.
        /// </summary>
        long m_lngGetPutInfo(IPrincipal p_objPrincipal, string m_strOrderID, out clsPatchOrder_VO p_objPatchOrder, out List<clsPatchOrder_VO> p_glstPatchOrder, string p_strHjalririaID);
        long m_lngGetPutInfo(IPrincipal p_objPrincipal, string m_strOrderID, DateTime dtmBegin, DateTime dtmEnd, out List<clsPatchOrder_VO> p_glstPutOrder, out Dictionary<string, clsPatchOrder_VO> p_gidcPatchOrder, string p_strHjalririaID);
        long m_lngGetPutInfo(IPrincipal p_objPrincipal, string m_strOrderID, DateTime dtmCreateDate, out clsPatchOrder_VO p_objPatchOrder, string p_strHjalririaID);
        /// <summary>
        /// Same signature as m_lngGetPrepTypeP in Inf_clsBIHOrderExecuteService, but bound to this
        /// interface's class.
        /// </summary>
        long m_lngGetPrepTypeP(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID);
        /// <summary>
        /// 按卡片编码或住院号取得病人病历
        /// </summary>
        long m_lngGetWristBandInfo(IPrincipal p_objPrincipal, string m_strInPatientId, out DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// Results for one register ID come back as a DataTable.
        /// </summary>
        long m_lngGetItemReturnComfirming(IPrincipal p_objPrincipal, string p_strRegisterId, out DataTable p_dtbResult, string p_strHjalririaID);
    }
    /// <summary>
    /// Binds to clsMaterialConfirm_Supported_Svc. Inf_clsOrderExec_Supported_Svc repeats every
    /// member unchanged, so an edit here does not carry over there.
    /// </summary>
    [ComImport("Ipd.Nurse.Svc.dll", "jalmeDor.Ipd.Nurse.Svc.clsMaterialConfirm_Supported_Svc")]
    public interface Inf_clsMaterialConfirm_Supported_Svc
    {

        /// <summary>
        /// p_intOverDraftMode and p_intMedicineOnly are both ints, and p_lstOrderCateIDFor3036 and
        /// p_lstRegisterID are adjacent lists of strings, so swapped arguments still compile.
        /// </summary>
        long m_lngGetPatientChargeByRegID(IPrincipal p_objPrincipal, bool p_blnShare, int p_intOverDraftMode, List<string> p_lstOrderCateIDFor3035, int p_intMedicineOnly, List<string> p_lstOrderCateIDFor3036, List<String> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo, enmHjalriria p_enmHjalriria, string p_strHjalririaID);

        /// <summary>
        /// 根据区域取得病人列表
        /// </summary>
        long m_lngGetPatientDTByAreaWithIn(IPrincipal p_objPrincipal, List<string> m_glstRegisterid_chr, out DataTable m_dtPatients, string p_strHjalririaID);

        /// <summary>
        /// Takes only register IDs and enmHjalriria but fills the same dictionary type as
        /// m_lngGetPatientChargeByRegID.
        /// </summary>
        long m_lngAutoGetPatientChargeByRegID(IPrincipal p_objPrincipal, List<string> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo, enmHjalriria p_enmHjalriria, string p_strHjalririaID);

        /// <summary>
        /// Same signature as m_lngGetPatientDTByAreaWithIn. Its input is a list of register IDs,
        /// not an area ID.
        /// </summary>
        long m_lngGetPatientDTByArea(IPrincipal p_objPrincipal, List<string> m_glstRegisterid_chr, out DataTable m_dtPatients, string p_strHjalririaID);

        /// <summary>
        /// The only result is a string through the out parameter.
        /// </summary>
        long m_lngGetAnesthesia(IPrincipal p_objPrincipal, out string p_strAnesthesia, string p_strHjalririaID);

        /// <summary>
        /// 根据区域取得待执行医嘱，并对其进行分类
        /// </summary>
        /// <param name="m_strAreaid_chr">病区</param>
        long m_lngGetExecOrderAndPatientByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intTempPOTimeLimit, bool m_blPutMedicineFormDic, int p_int1126, out List<clsBIHCanExecOrder> p_glsOrder, out Dictionary<string, int> p_gDicReExecute, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, Dictionary<string, TimeSpan> p_gDicDeptTS, List<string> p_lstOrderDicIDFor3053, string p_strHjalririaID);
        /// <summary>
        /// 后台自动发送符合条件的医嘱
        /// </summary>
        long m_lngAutoGetExecOrderAndPatientByArea(IPrincipal p_objPrincipal, string p_strAreaID, bool m_blPutMedicineFormDic, List<string> p_lstOrderDicIDFor3053, out Dictionary<string, List<clsBIHCanExecOrder>> p_gDicOrder, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, string p_strHjalririaID);
        /// <summary>
        /// 由区域得到待执行医嘱的列表
        /// </summary>
        long m_lngGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtChargeList, string p_strHjalririaID);

        /// <summary>
        /// Takes one area ID string and returns a DataTable.
        /// </summary>
        long m_lngAutoGetExecOrderDTByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtExecOrder, string p_strHjalririaID);

        /// <summary>
        /// Takes no IPrincipal and no input besides the hjalriria ID.
        /// </summary>
        long m_lngGet9128Param(out string[] arr9128, string p_strHjalririaID);

        /// <summary>
        /// Same signature as the first m_lngGetChargeByArea overload, differing only by name.
        /// </summary>
        long m_lngAutoGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtChargeList, string p_strHjalririaID);

        /// <summary>
        /// 由区域得到执行医嘱的列表 DS调用 1.3版本
        /// </summary>
        /// <param name="m_strAreaid_chr">病区</param>
        long m_lngGetExecOrderDTByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtExecOrder, string p_strHjalririaID);
        /// <summary>
        /// 由区域得到被停止又启止的医嘱列表
        /// </summary>
        /// <param name="m_strAreaid_chr">病区</param>
        long m_lngGetReExecute_History(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtReExecute, string p_strHjalririaID);
        /// <summary>
        /// 由区域得到被停止又启止的医嘱列表
        /// </summary>
        /// <param name="m_strAreaid_chr">病区</param>
        long m_lngGetReExecute(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtReExecute, string p_strHjalririaID);

        /// <summary>
        /// Returns the same charge dictionary type as p_gDicChargeList of
        /// m_lngGetExecOrderAndPatientByArea.
        /// </summary>
        long m_lngrefreshTheChargeDate(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState, bool m_blPutMedicineFormDic, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, string p_strHjalririaID);

        /// <summary>
        /// This overload adds the int m_intState before the out table.
        /// </summary>
        long m_lngGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState, out DataTable m_dtChargeList, string p_strHjalririaID);

        /// <summary>
        /// Despite the m_lst prefix it returns a long; the user IDs come back through the out list.
        /// </summary>
        long m_lstGetPsfUserId(IPrincipal p_objPrincipal, out List<string> p_lstUserId, string p_strHjalririaID);

        /// <summary>
        /// Returns a bool with a message string through the out parameter, taking an int
        /// p_intResult for one order ID.
        /// </summary>
        bool m_blnCheckPSMedIsPassed(IPrincipal p_objPrincipal, string p_strOrderId, int p_intResult, out string p_strMsg, string p_strHjalririaID);
    }
    /// <summary>
    /// Binds to clsOrderExec_Supported_Svc.
    /// </summary>
    [ComImport("Ipd.Nurse.Svc.dll", "jalmeDor.Ipd.Nurse.Svc.clsOrderExec_Supported_Svc")]
    public interface Inf_clsOrderExec_Supported_Svc
    {
        /// <summary>
        /// Mirrors the member of the same name in the previous interface. The same adjacent ints
        /// and string lists can be swapped without a compile error.
        /// </summary>
        long m_lngGetPatientChargeByRegID(IPrincipal p_objPrincipal, bool p_blnShare, int p_intOverDraftMode, List<string> p_lstOrderCateIDFor3035, int p_intMedicineOnly, List<string> p_lstOrderCateIDFor3036, List<String> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo, enmHjalriria p_enmHjalriria, string p_strHjalririaID);

        /// <summary>
        /// 根据区域取得病人列表
        /// </summary>
        long m_lngGetPatientDTByAreaWithIn(IPrincipal p_objPrincipal, List<string> m_glstRegisterid_chr, out DataTable m_dtPatients, string p_strHjalririaID);

        /// <summary>
        /// The out dictionary type matches that of m_lngGetPatientChargeByRegID above.
        /// </summary>
        long m_lngAutoGetPatientChargeByRegID(IPrincipal p_objPrincipal, List<string> p_lstRegisterID, out Dictionary<string, clsBIHPatientInfo> p_dtnPatientInfo, enmHjalriria p_enmHjalriria, string p_strHjalririaID);

        /// <summary>
        /// Its input is register IDs, the same as m_lngGetPatientDTByAreaWithIn.
        /// </summary>
        long m_lngGetPatientDTByArea(IPrincipal p_objPrincipal, List<string> m_glstRegisterid_chr, out DataTable m_dtPatients, string p_strHjalririaID);

        /// <summary>
        /// Needs no input besides identity and the hjalriria ID.
        /// </summary>
        long m_lngGetAnesthesia(IPrincipal p_objPrincipal, out string p_strAnesthesia, string p_strHjalririaID);

        /// <summary>
        /// 根据区域取得待执行医嘱，并对其进行分类
        /// </summary>
        /// <param name="m_strAreaid_chr">病区</param>
        long m_lngGetExecOrderAndPatientByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intTempPOTimeLimit, bool m_blPutMedicineFormDic, int p_int1126, out List<clsBIHCanExecOrder> p_glsOrder, out Dictionary<string, int> p_gDicReExecute, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, Dictionary<string, TimeSpan> p_gDicDeptTS, List<string> p_lstOrderDicIDFor3053, string p_strHjalririaID);


        /// <summary>
        /// 后台自动发送符合条件的医嘱
        /// </summary>
        long m_lngAutoGetExecOrderAndPatientByArea(IPrincipal p_objPrincipal, string p_strAreaID, bool m_blPutMedicineFormDic, List<string> p_lstOrderDicIDFor3053, out Dictionary<string, List<clsBIHCanExecOrder>> p_gDicOrder, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, string p_strHjalririaID);
        /// <summary>
        /// 由区域得到待执行医嘱的列表
        /// </summary>
        long m_lngGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtChargeList, string p_strHjalririaID);

        /// <summary>
        /// One area string in, one DataTable out.
        /// </summary>
        long m_lngAutoGetExecOrderDTByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtExecOrder, string p_strHjalririaID);

        /// <summary>
        /// Takes no IPrincipal, and the string array comes back through the out parameter.
        /// </summary>
        long m_lngGet9128Param(out string[] arr9128, string p_strHjalririaID);


        /// <summary>
        /// Same parameter list as the first m_lngGetChargeByArea here.
        /// </summary>
        long m_lngAutoGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtChargeList, string p_strHjalririaID);

        /// <summary>
        /// 由区域得到执行医嘱的列表 DS调用 1.3版本
        /// </summary>
        /// <param name="m_strAreaid_chr">病区</param>
        long m_lngGetExecOrderDTByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtExecOrder, string p_strHjalririaID);
        /// <summary>
        /// 由区域得到被停止又启止的医嘱列表
        /// </summary>
        /// <param name="m_strAreaid_chr">病区</param>
        long m_lngGetReExecute_History(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtReExecute, string p_strHjalririaID);
        /// <summary>
        /// 由区域得到被停止又启止的医嘱列表
        /// </summary>
        /// <param name="m_strAreaid_chr">病区</param>
        long m_lngGetReExecute(IPrincipal p_objPrincipal, string m_strAreaid_chr, out DataTable m_dtReExecute, string p_strHjalririaID);

        /// <summary>
        /// Fills the same charge dictionary type as m_lngGetExecOrderAndPatientByArea in this
        /// interface.
        /// </summary>
        long m_lngrefreshTheChargeDate(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState, bool m_blPutMedicineFormDic, out Dictionary<string, List<clsChargeForDisplay>> p_gDicChargeList, string p_strHjalririaID);

        /// <summary>
        /// The overload with m_intState is resolved by the extra int argument.
        /// </summary>
        long m_lngGetChargeByArea(IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState, out DataTable m_dtChargeList, string p_strHjalririaID);

        /// <summary>
        /// The list comes back through the out parameter while the return value stays a long.
        /// </summary>
        long m_lstGetPsfUserId(IPrincipal p_objPrincipal, out List<string> p_lstUserId, string p_strHjalririaID);

        /// <summary>
        /// The bool return carries the answer, and p_strMsg carries the accompanying text.
        /// </summary>
        bool m_blnCheckPSMedIsPassed(IPrincipal p_objPrincipal, string p_strOrderId, int p_intResult, out string p_strMsg, string p_strHjalririaID);
    }
}
