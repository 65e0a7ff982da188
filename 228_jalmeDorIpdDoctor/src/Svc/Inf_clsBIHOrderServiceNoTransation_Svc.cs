/*
 * Declares one interface of method signatures through which callers read and change order,
 * patient, bed, area, medicine and charge records. Most members take an IPrincipal first and a
 * hjalriria ID string last, hand results back through out parameters and return a long. A few
 * return a bool, a string or nothing instead, and several leave out the principal or the ID or put
 * the ID ahead of an out parameter. The interface holds no state and declares no call order, but
 * some outputs fit later inputs: m_lngGetTimeSpan fills a string-to-TimeSpan dictionary, which is
 * the type two m_lngGetStopPOInfo overloads take.
 */
using System;
using System.Collections;
using System.Data;
using jalmeDor;
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// The attribute carries two strings, a dll file name and the full name of a class under
    /// jalmeDor.Ipd.Doctor.Svc. Nothing in the interface itself checks that such a class exists or
    /// implements these members.
    /// </summary>
    [ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc")]
    public interface Inf_clsBIHOrderServiceNoTransation_Svc
    {
        /// <summary>
        /// Takes an employee ID and fills one clsStorageUserSettingVO through the out parameter,
        /// following the usual order of principal first and hjalriria ID last.
        /// </summary>
        long m_lngGetUserSetting(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, out jalmeDor.Ipd.ValueObject.clsStorageUserSettingVO p_objUserSetting, string p_strHjalririaID);
        /// <summary>
        /// Takes a dictionary of string keys mapped to lists of strings, plus an int. It fills two
        /// outputs from one call, a string-to-double dictionary and a clsDsStorageVO array. The
        /// signature does not fix what the int selects.
        /// </summary>
        long m_lngGetMedicineKC(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> p_dtnMedID, int p_int1131, out System.Collections.Generic.Dictionary<string, double> p_dtnKCL, out jalmeDor.Ipd.ValueObject.clsDsStorageVO[] p_objDsStorageVOArr, string p_strHjalririaID);
        /// <summary>
        /// Needs no lookup key beyond the principal and the hjalriria ID, and the whole result
        /// comes back as one string-to-string dictionary.
        /// </summary>
        long m_lngGetPharmacyInfo(System.Security.Principal.IPrincipal p_objPrincipal, out System.Collections.Generic.Dictionary<string, string> p_dtnPharmacy, string p_strHjalririaID);
        /// <summary>
        /// Combines a frequency ID and a usage ID into one execution-time string. Both IDs are
        /// plain strings, so passing them in swapped order still compiles.
        /// </summary>
        long m_lngGetExeTimeSetting(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFreqID, string p_strUsageID, out string p_strExeTime, string p_strHjalririaID);
        /// <summary>
        /// This overload and the next one differ only in how orders are chosen: an explicit order
        /// ID array here, a register ID in the next. Both fill two lists of clsStopPutMedInf_VO and
        /// an int-to-decimal map. None of the four m_lngGetStopPOInfo overloads takes a hjalriria
        /// ID.
        /// </summary>
        long m_lngGetStopPOInfo(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strOrderIDArr, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsStopPutMedInf_VO> p_glsPutMed, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef);
        /// <summary>
        /// Picks orders by one register ID instead of an order ID array. string and string[] do not
        /// convert to each other, so a bare null as the second argument fits this overload and the
        /// previous one equally, and the compiler reports an ambiguous call. Cast the null to
        /// choose.
        /// </summary>
        long m_lngGetStopPOInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsStopPutMedInf_VO> p_glsPutMed, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef);
        /// <summary>
        /// Adds a string-to-TimeSpan dictionary and a finish time, and drops the put-med list. Only
        /// the not-put list and the int-to-decimal map come back.
        /// </summary>
        long m_lngGetStopPOInfo(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strOrderIDArr, System.Collections.Generic.Dictionary<string, System.TimeSpan> p_gdicDeptTS, System.DateTime p_dtmFinishTime, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef);
        /// <summary>
        /// Register-ID form of the previous overload. The same ambiguity between string and
        /// string[] arises here if the second argument is a bare null.
        /// </summary>
        long m_lngGetStopPOInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, System.Collections.Generic.Dictionary<string, System.TimeSpan> p_gdicDeptTS, System.DateTime p_dtmFinishTime, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsStopPutMedInf_VO> p_glsNotPutMed, out System.Collections.Generic.Dictionary<int, decimal> p_DicRef);
        /// <summary>
        /// Neither this method nor m_lngGetCurrentTime takes a principal or a hjalriria ID. Both
        /// return the time through an out DateTime.
        /// </summary>
        long m_lngGetMiddleTierTime(out System.DateTime p_dtmNow);
        /// <summary>
        /// Returns a long despite its m_mth prefix. Across this interface, m_mth members return
        /// long, string or void, so the prefix says nothing about the return type. The two out
        /// strings come from one call and are told apart only by their parameter names.
        /// </summary>
        long m_mthGetSystemParam(System.Security.Principal.IPrincipal p_objPrincipal, out string p_strValue3011, out string p_strValue3012, string p_strHjalririaID);
        /// <summary>
        /// Takes its order IDs in a non-generic ArrayList, so its elements are typed object and the
        /// compiler accepts any element type. The result, by contrast, is a generic list of
        /// clsBlankOrderMed_VO.
        /// </summary>
        long m_lngGetOrderCharge(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.ArrayList p_strOrderID, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsBlankOrderMed_VO> p_glsMedVOArr, string p_strHjalririaID);
        /// <summary>
        /// These parameters carry an m_ prefix like fields, but they are ordinary arguments. An
        /// area ID string and an int state are the inputs, and a DataTable is the output. The
        /// lower-case refresh in the method name must be written as it stands, since C# names are
        /// case-sensitive.
        /// </summary>
        long m_lngrefreshTheChargeDate(System.Security.Principal.IPrincipal p_objPrincipal, string m_strAreaid_chr, int m_intState, out System.Data.DataTable m_dtChargeList, string p_strHjalririaID);
        /// <summary>
        /// Maps one employee ID to a single clsBIHArea. m_lngFindAreaByEmpID differs: it also takes
        /// a search code and fills an array.
        /// </summary>
        long m_lngGetDefaultNurseUnit(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, out jalmeDor.Ipd.ValueObject.clsBIHArea p_objArea, string p_strHjalririaID);
        /// <summary>
        /// Takes a TimeSpan, a list of order IDs and a list of parameter values, all inputs despite
        /// their m_ prefixes, and returns a list of clsStopOrder_VO. Both lists are
        /// List&lt;string&gt;, so passing them in swapped order still compiles.
        /// </summary>
        long m_lngGetStopOrder(System.Security.Principal.IPrincipal p_objPrincipal, TimeSpan m_tsPutMedTime, List<string> m_glsOrderID, List<string> m_glsParamValue, out List<clsStopOrder_VO> p_objStopVo, string p_strHjalririaID);
        /// <summary>
        /// One item ID and an int flag yield two outputs from the same call, an int charge flag and
        /// a unit string.
        /// </summary>
        long m_lngGetOPUnitByItemID(IPrincipal p_objPrincipal, string p_strItemID, int p_intOPFlag, out int p_intChargeFlag, out string p_strUint, string p_strHjalririaID);
        long m_lngGetCurrentTime(out DateTime dtmCurrent);
        /// <summary>
        /// The out parameter is named Remark without the usual prefix. A caller using named
        /// arguments must write Remark exactly.
        /// </summary>
        long m_lngGetMedRemark(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedID, out string Remark, string p_strHjalririaID);
        long m_lngGetAllergicInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strPatientID, out jalmeDor.Ipd.ValueObject.clsAllergic_VO[] p_objAllergicVOArr, string p_strHjalririaID);
        /// <summary>
        /// Searches by a free-form condition string and returns an array of clsAllergicMedicineVO.
        /// The next method looks up a single entry of the same type by order ID.
        /// </summary>
        long m_lngGetMedicineInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindCondition, out jalmeDor.Ipd.ValueObject.clsAllergicMedicineVO[] p_objMedicineVOArr, string p_strHjalririaID);
        long m_lngGetMedicineInfoByOrderID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderID, out jalmeDor.Ipd.ValueObject.clsAllergicMedicineVO p_objMedicineVO, string p_strHjalririaID);
        /// <summary>
        /// The bool seach sits after the out array and before the hjalriria ID, so a positional
        /// call must supply it in that slot. The status string is a second input beside the area
        /// ID.
        /// </summary>
        long m_lngGetBedInfoByAreaID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strAreaid_chr, string p_strStatus, out jalmeDor.Ipd.ValueObject.clsT_Bse_Bed_VO[] p_objResultArr, bool seach, string p_strHjalririaID);
        /// <summary>
        /// Takes a register ID and an int flag and answers through an out bool. That bool is
        /// separate from the long return value.
        /// </summary>
        long m_lngOutHjalriria(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, int intflag, out bool p_blnOutHjalriria, string p_strHjalririaID);
        /// <summary>
        /// Takes no key beyond the principal and the hjalriria ID, so the whole set of TimeSpan
        /// values comes back in one dictionary.
        /// </summary>
        long m_lngGetTimeSpan(System.Security.Principal.IPrincipal p_objPrincipal, out System.Collections.Generic.Dictionary<string, System.TimeSpan> p_gDicDeptDefTS, string p_strHjalririaID);
        /// <summary>
        /// This method and the next take the same order dictionary ID but return different things:
        /// a clsMEDICINEPREPTYPE_VO here, a medicine ID string in the next.
        /// </summary>
        long m_lngGetPrepTypeP(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out jalmeDor.Ipd.ValueObject.clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE, string p_strHjalririaID);
        long m_lngGetMedTypeId(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out string p_strMedicineId, string p_strHjalririaID);
        /// <summary>
        /// Takes an int order type, an execution time and an order ID, and returns
        /// clsOrgPChargeAmount values keyed by string. DateTime is a value type, so the time
        /// argument can never be null.
        /// </summary>
        long m_lngGetPChargeID(System.Security.Principal.IPrincipal p_objPrincipal, int m_intOrderType, DateTime dtmExecTime, string strOrderID, out Dictionary<string, clsOrgPChargeAmount> m_gDicPchargeAmount, string p_strHjalririaID);
        long m_lngGetPutMed(System.Security.Principal.IPrincipal p_objPrincipal, out Dictionary<string, int> m_gdicPutMed, string p_strHjalririaID);
        /// <summary>
        /// Takes both an enmHjalriria value and a hjalriria ID string as separate arguments, and
        /// returns its list through an out DataTable.
        /// </summary>
        long m_lngGetOrderListTable(System.Security.Principal.IPrincipal p_objPrincipal, enmHjalriria p_enmHjalriria, out DataTable dtListName, string p_strHjalririaID);
        long m_lngGetOrderExecDeptID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderDicID, out string p_strExecDeptID, string p_strHjalririaID);
        /// <summary>
        /// The first of three m_lngGetPutInfo overloads. From one order ID it fills both a single
        /// clsPatchOrder_VO and a list of them.
        /// </summary>
        long m_lngGetPutInfo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOrderID, out clsPatchOrder_VO p_objPatchOrder, out System.Collections.Generic.List<clsPatchOrder_VO> p_glstPatchOrder, string p_strHjalririaID);
        /// <summary>
        /// Unlike the other two m_lngGetPutInfo overloads, this one takes no hjalriria ID. It takes
        /// a begin and end time and returns both a list and a string-keyed dictionary of
        /// clsPatchOrder_VO.
        /// </summary>
        long m_lngGetPutInfo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOrderID, DateTime dtmBegin, DateTime dtmEnd, out System.Collections.Generic.List<clsPatchOrder_VO> p_glstPutOrder, out System.Collections.Generic.Dictionary<string, clsPatchOrder_VO> p_gidcPatchOrder);
        /// <summary>
        /// Adds a create date and fills only one clsPatchOrder_VO. The previous overload also has a
        /// DateTime in the third slot, so the two are told apart by what follows it. There it is a
        /// second DateTime and two outs; here it is one out and then a string.
        /// </summary>
        long m_lngGetPutInfo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOrderID, DateTime dtmCreateDate, out clsPatchOrder_VO p_objPatchOrder, string p_strHjalririaID);
        /// <summary>
        /// Takes a search string and returns an array of clsGARVETECUsageType. m_lngGetUsageType
        /// has the same shape but returns clsBSEUsageType.
        /// </summary>
        long m_lngGetGARVETECUsageType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindString, out jalmeDor.Ipd.ValueObject.clsGARVETECUsageType[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetMedicinestdid(System.Security.Principal.IPrincipal p_objPrincipal, string p_strMedicineId, out string p_strMedicinestdid, string p_strHjalririaID);
        /// <summary>
        /// The out decimal is followed by an int flag and only then the hjalriria ID, unlike the
        /// usual order. Both an order ID array and a register ID are inputs.
        /// </summary>
        long m_lngCheckChargeByOrderID(IPrincipal p_objPrincipal, string[] p_strOrderIDArr, string p_strRegisterID, out decimal p_dcmResult, int intFlag, string p_strHjalririaID);
        long m_lngGetAreaID(System.Security.Principal.IPrincipal p_objPrincipal, out System.Collections.Generic.List<jalmeDor.Ipd.ValueObject.clsAreaInfoVO> p_lstAreaID, string p_strHjalririaID);
        long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID);
        /// <summary>
        /// Returns the pay type ID directly as a string, with no out parameter. The method name is
        /// spelled Regsiter and must be called that way.
        /// </summary>
        string m_strGetPayTypeIDByRegsiterID(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, string p_strHjalririaID);
        /// <summary>
        /// Returns a string directly. Its input is an order dictionary ID, even though the method
        /// name says order ID.
        /// </summary>
        string m_strGetChargeItemIdByOrderId(IPrincipal p_objPrincipal, string p_strOrderDicId, string p_strHjalririaID);
        long m_lngGetPatientInfoByRegisterid(IPrincipal p_objPrincipal, string Registerid, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The parameter is spelled ResgisterID. The spelling matters only to callers who use named
        /// arguments.
        /// </summary>
        long m_lngGetPatientCareInfo(IPrincipal p_objPrincipal, string p_strResgisterID, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetSpChargeItemIDType(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Answers for one register ID as its bool return value. It has no out parameters and no
        /// long return.
        /// </summary>
        bool m_blnIsLeaveBed(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);

        long m_lngGetLisItemClinicMeaning(IPrincipal p_objPrincipal, string ItemID, out DataTable dt, string p_strHjalririaID);
        bool m_blnIsKouFuYaoByUseId(IPrincipal p_objPrincipal, string p_strUsageId, string p_strHjalririaID);

        /// <summary>
        /// Returns a bool and, from the same call, a grade name string and a list of role strings
        /// through out parameters.
        /// </summary>
        bool m_blnCheckMedIsAntibiotics(IPrincipal p_objPrincipal, string p_strOrderDicId, out string p_strMedAGradeName, out List<string> p_lstRole, string p_strHjalririaID);
        /// <summary>
        /// Takes a rank name and an item ID and fills three outputs: a bool, a grade name and a
        /// doctor rank string. The out bool is separate from the long return value.
        /// </summary>
        long m_lngGetUseMedGrade(IPrincipal p_objPrincipal, string p_strRankName, string p_strItemId, out bool p_blnRet, out string p_strGradeName, out string p_strDoctRank, string p_strHjalririaID);
        string m_strGetDoctRankID(IPrincipal p_objPrincipal, string p_strDoctRankName, string p_strHjalririaID);
        long m_lngGetOrderForCheckExecTime(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderId, out DataTable p_dtbResult, string p_strHjalririaID);
        long m_lngGetOrderIDOrParentID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderId, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// Takes an int type, an ID and a technical rank, and fills one decimal. The two strings
        /// are adjacent, so swapping them still compiles.
        /// </summary>
        long m_lngGetQuota(System.Security.Principal.IPrincipal p_objPrincipal, int Type, string ID, string p_strTechnicalRank, out decimal decQuota, string p_strHjalririaID);
        /// <summary>
        /// Adds a second int and a bool ahead of the ID, and still yields one decimal. The two ints
        /// are adjacent, so passing them in swapped order is not caught by the compiler.
        /// </summary>
        long m_lngGetGovQuota_sollavio(System.Security.Principal.IPrincipal p_objPrincipal, int p_intQuotaType, int p_intRecipeType, bool p_blnIsQuota_Q, string ID, string p_strTechnicalRank, out decimal decQuota, string p_strHjalririaID);
        /// <summary>
        /// Takes a report ID, a list of group IDs and a string flag, and returns a list of type ID
        /// strings.
        /// </summary>
        long m_mthGetChargeItemexTypeIDsFromRptset(System.Security.Principal.IPrincipal p_objPrincipal, string strReportID, List<string> lstGroupID, string strflag, out List<string> lstTypeIDs, string p_strHjalririaID);
        long m_mthGetDoUserID(IPrincipal p_objPrincipal, string strUserID, out string strDoUserID, string p_strHjalririaID);
        long m_lngGetSkinPreparation(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindCode, out DataTable dtSinPrep, string p_strHjalririaID);
        long m_lngGetQualityControlData(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// Writes three int values for one register ID and has no out parameter. All three are int,
        /// in the order single disease, clinical pathway, network report, so a positional mix-up
        /// still compiles.
        /// </summary>
        long m_lngUpdateQualityControlInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_RegisterID, int singledisease_int, int clinicalpathway_int, int networkreport, string p_strHjalririaID);
        long m_lngGetBasicinfo(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetDEPTDefault(System.Security.Principal.IPrincipal p_objPrincipal, string CREATEAREA_CHR, string ItemID_Chr, out List<string> arrItem, string p_strHjalririaID);
        /// <summary>
        /// In the three m_lngGetDEPTList overloads, the second and third both take two strings
        /// before the out array. They differ only by the bool placed before the hjalriria ID, so
        /// whether that bool is present decides which overload is called.
        /// </summary>
        long m_lngGetDEPTList(System.Security.Principal.IPrincipal p_objPrincipal, string strFindCode, out List<string>[] arrItem, string p_strHjalririaID);
        long m_lngGetDEPTList(System.Security.Principal.IPrincipal p_objPrincipal, string strFindCode, string p_strChangeItemCode, out List<string>[] arrItem, bool m_blNewTag, string p_strHjalririaID);
        long m_lngGetDEPTList(System.Security.Principal.IPrincipal p_objPrincipal, string strFindCode, string p_strSeq_int, out List<string>[] arrItem, string p_strHjalririaID);
        /// <summary>
        /// Same shape as the first m_lngGetDEPTList overload but under a different name. Each
        /// element of the out array is its own List&lt;string&gt;.
        /// </summary>
        long m_lngGetDeptListAll(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindCode, out List<string>[] p_lstDeptItemArr, string p_strHjalririaID);
        /// <summary>
        /// One employee ID yields two out bools from a single call.
        /// </summary>
        long m_lngGetUseRight(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, out bool p_blnCanUseMZ, out bool p_blnCanUseJS, string p_strHjalririaID);
        long m_lngFindPatientCard(IPrincipal p_objPrincipal, string strCode, out string[] arrCard, string p_strHjalririaID);
        /// <summary>
        /// This method and the one before it both take a code and fill a string array, and they
        /// differ only in name. IPrincipal and its fully qualified spelling name the same type.
        /// </summary>
        long m_lngFindHjalririaNo0124(System.Security.Principal.IPrincipal p_objPrincipal, string strCode, out string[] arrNo, string p_strHjalririaID);
        long m_lngGetCheckReportStatus(System.Security.Principal.IPrincipal p_objPrincipal, string strOrderID, out List<string> p_lstResult, string p_strHjalririaID);
        /// <summary>
        /// Same shape as the first m_lngGetUsageType overload, a find string in and a
        /// clsBSEUsageType array out, under a different name.
        /// </summary>
        long m_lngGetDepartment(IPrincipal p_objPrincipal, string p_strFindString, out clsBSEUsageType[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// This method takes both an enmHjalriria value and a hjalriria ID string. They are separate
        /// arguments, and nothing here keeps them consistent with each other.
        /// </summary>
        long m_lngGetPatientByAreaBed(System.Security.Principal.IPrincipal p_objPrincipal, string strAreaID, string strBedID, out jalmeDor.Ipd.ValueObject.clsBIHPatientInfo objPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// Takes no principal. This method and the next have identical parameter lists and differ
        /// only by the _gy suffix, so the name alone picks which one is called.
        /// </summary>
        long m_lngGetPatientByDoctorID(string m_strDoctorID, out clsBIHPatientInfo[] m_arrObjPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        long m_lngGetPatientByDoctorID_gy(string m_strDoctorID, out clsBIHPatientInfo[] m_arrObjPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// Takes neither a principal nor an enmHjalriria value, and returns its rows as a
        /// DataTable.
        /// </summary>
        long m_lngGetPatientEatCareByDoctorID(string m_strDoctorID, out DataTable objDT, string p_strHjalririaID);
        long m_lngGetPatientByPATIENTID(IPrincipal p_objPrincipal, string PATIENTID_CHR, out clsBIHPatientInfo objPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        long m_lngGetPatientByInHjalririaNo(IPrincipal p_objPrincipal, string strInHjalririaNo, out clsBIHPatientInfo objPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// Adds an out int just before the enmHjalriria argument. A call that supplies that extra
        /// out binds here, and one without it binds to the previous overload.
        /// </summary>
        long m_lngGetPatientByInHjalririaNo(IPrincipal p_objPrincipal, string strInHjalririaNo, out clsBIHPatientInfo objPatient, out int PSTATUS_INT, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        long m_lngGetPatientByInRegisterID(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, out clsBIHPatientInfo objPatient, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// This method takes no principal, only the pay type ID and the hjalriria ID.
        /// </summary>
        long m_lngGetPayTypeInternalFlag(string p_strPayTypeID, out clsPatientPayTypeVO p_objPatientPayTypeVO, string p_strHjalririaID);
        /// <summary>
        /// Fills five out decimals in one call. They share one type, so a positional call binds
        /// them only by order: pre, pre-use, clear, vertical, then pre-pay money.
        /// </summary>
        long m_lngGetPatientChargeMessage(System.Security.Principal.IPrincipal p_objPrincipal, string m_strRegisterID, out decimal m_decPreMoney, out decimal m_decPreUseMoney, out decimal m_decClearMoney, out decimal m_decVerticalMoney, out decimal m_decPrePayMoney, string p_strHjalririaID);
        long m_lngGetDoctors(System.Security.Principal.IPrincipal p_objPrincipal, string strFilter, out DataTable p_dtbDoctors, string p_strHjalririaID);
        /// <summary>
        /// The two m_lngFindHjalririaNo overloads take the same inputs and differ only in the type
        /// of the out array.
        /// </summary>
        long m_lngFindHjalririaNo(System.Security.Principal.IPrincipal p_objPrincipal, string strCode, out string[] arrNo, string p_strHjalririaID);
        long m_lngFindHjalririaNo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCode, out clsT_Opr_Bih_Register_VO[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetAreaByID(System.Security.Principal.IPrincipal p_objPrincipal, string strAreaID, out clsBIHArea objArea, string p_strHjalririaID);
        /// <summary>
        /// Takes both a register ID and a patient ID, and returns the recipe number as an int.
        /// </summary>
        long m_lngCreateRecipeNO(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, string strPatientID, out int intRecipeNo, string p_strHjalririaID);
        /// <summary>
        /// Needs no input key. The new order ID comes back as a string.
        /// </summary>
        long m_lngCreateOrderID(System.Security.Principal.IPrincipal p_objPrincipal, out string strOrderID, string p_strHjalririaID);
        long m_lngFindAreaByEmpID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID);
        long m_lngGetDeptNameByID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCreateDeptID, out string p_strCreateDeptName, string p_strHjalririaID);
        long m_lngFindArea(System.Security.Principal.IPrincipal p_objPrincipal, string strCode, out clsBIHArea[] arrArea, string p_strHjalririaID);
        /// <summary>
        /// Takes a find code and an employee ID. The int flags value comes after the out array and
        /// before the hjalriria ID.
        /// </summary>
        long m_lngGetDeptOrNurseUnit(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindCode, string p_strEmpID, out clsBIHArea[] p_objAreaArr, int p_intFlags, string p_strHjalririaID);
        /// <summary>
        /// Takes an ID, a bed number, an employee ID and an int flags value, all ahead of the out
        /// clsBIHBed array.
        /// </summary>
        long m_lngGetBedInfoByID(IPrincipal p_objPrincipal, string p_strID, string p_strBedNo, string p_strEmpID, int p_intFlags, out clsBIHBed[] p_objBedInfoArr, string p_strHjalririaID);
        long m_lngGetWorkingTime(System.Security.Principal.IPrincipal p_objPrincipal, out clsWorkingHours p_objWorkingHours, string p_strHjalririaID);
        long m_lngGetBedByArea(System.Security.Principal.IPrincipal p_objPrincipal, string strAreaID, string strInputCode, out clsBIHBed[] arrBed, string p_strHjalririaID);
        long m_lngFindDoctor(System.Security.Principal.IPrincipal p_objPrincipal, string strCode, out clsBIHDoctor[] arrDoctor, string p_strHjalririaID);
        long m_lngGetRecipeFreq(System.Security.Principal.IPrincipal p_objPrincipal, string strCode, out clsAIDRecipeFreq[] arrFreq, string p_strHjalririaID);
        /// <summary>
        /// Single-record form of m_lngGetRecipeFreq: a frequency ID yields one clsAIDRecipeFreq
        /// instead of an array.
        /// </summary>
        long m_lngGetRecipeFreqByID(System.Security.Principal.IPrincipal p_objPrincipal, string strFreqID, out clsAIDRecipeFreq objFreq, string p_strHjalririaID);
        long m_lngGetUsageType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindString, out clsBSEUsageType[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// The extra int comes just before the hjalriria ID. Without it, the call resolves to the
        /// previous overload.
        /// </summary>
        long m_lngGetUsageType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFindString, out clsBSEUsageType[] p_objResultArr, int m_intMEDICNETYPE_INT, string p_strHjalririaID);
        long m_lngGetUsageTypeByID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strID, out clsBSEUsageType p_objResult, string p_strHjalririaID);
        /// <summary>
        /// The fullest of three m_lngGetOrderByPatient overloads. The view name string is its only
        /// addition over the next one, and its arrStatus int array takes any number of status
        /// values.
        /// </summary>
        long m_lngGetOrderByPatient(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, string strPatientID, int[] arrStatus, bool blnOnlyToday, int intExecuteType, bool p_blnNeedFeel, string strViewName, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
        /// <summary>
        /// Without the view name, the out array follows the bool directly. That layout is what
        /// sends a call here instead of the previous overload.
        /// </summary>
        long m_lngGetOrderByPatient(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, string strPatientID, int[] arrStatus, bool blnOnlyToday, int intExecuteType, bool p_blnNeedFeel, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
        /// <summary>
        /// Takes only a register ID and a patient ID, with no status, date or type filters.
        /// </summary>
        long m_lngGetOrderByPatient(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, string strPatientID, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
        long m_lngGetOrderByParentID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strParentID, out clsBIHOrder[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// This method and m_lngGetOrderByID have identical parameter lists and differ only in
        /// name.
        /// </summary>
        long m_lngGetOrderByOrderID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderID, out clsBIHOrder p_objResult, string p_strHjalririaID);
        long m_lngGetCanReformingOrder(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHOrder[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// Same parameters and result type as m_lngGetCanReformingOrder, and differs from it only
        /// in name.
        /// </summary>
        long m_lngGetCanStopOrder(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHOrder[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetOrderByID(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderID, out clsBIHOrder p_objResult, string p_strHjalririaID);
        long m_lngGetOrderByCondition(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCondition, out clsBIHOrder[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// This method and the next differ only by the trailing digit in their names.
        /// </summary>
        long m_lngGetNotStopLongOrderByRegisterID2(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHOrder[] p_objResultArr, string p_strHjalririaID);
        long m_lngGetNotStopLongOrderByRegisterID3(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHOrder[] p_objResultArr, string p_strHjalririaID);
        /// <summary>
        /// Takes a whole clsBIHOrder object, the doctor's ID and name, a bool for son orders and
        /// the stop time. m_lngRetractOrder has the same shape without the time.
        /// </summary>
        long m_lngStopOrder(System.Security.Principal.IPrincipal p_objPrincipal, clsBIHOrder p_objOrder, string strDoctorID, string strDoctorName, bool p_blnInfectSon, DateTime m_dtStopTime, string p_strHjalririaID);
        long m_lngRetractOrder(System.Security.Principal.IPrincipal p_objPrincipal, clsBIHOrder p_objOrder, string strDoctorID, string strDoctorName, bool p_blnInfectSon, string p_strHjalririaID);
        /// <summary>
        /// Blank-out is the only one of the five that also takes an enmHjalriria value and the
        /// deleter's ID and name.
        /// </summary>
        long m_lngBlankOutOrder(System.Security.Principal.IPrincipal p_objPrincipal, string p_strBlankOutOrderID, bool p_blnInfectSon, string DELETERID_CHR, string DELETERNAME_VCHR, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        long m_lngDeleteOrder(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDeleteOrderID, bool p_blnInfectSon, string p_strHjalririaID);
        /// <summary>
        /// Takes a reason, a doctor ID and a doctor name as strings after the order ID. All four
        /// are strings ahead of the bool, so a positional call must keep them in order.
        /// </summary>
        long m_lngReturnOrder(System.Security.Principal.IPrincipal p_objPrincipal, string p_strReturnOrderID, string p_strReturnReason, string strDoctorID, string strDoctorName, bool p_blnInfectSon, string p_strHjalririaID);
        long m_lngGetPatientAllergicInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInPatientID, out string p_strPatientAllergic, string p_strHjalririaID);
        long m_lngGetPatientInfectionInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strPatientInfection, string p_strHjalririaID);
        /// <summary>
        /// Takes an array of order IDs and returns a single DataTable for all of them.
        /// </summary>
        long m_lngGetMedicineStocks(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strOrderIDsArr, out DataTable p_dtbMedicineStocks, string p_strHjalririaID);
        /// <summary>
        /// The three m_lngGetOrderByPatientAndState2 overloads share their first eleven parameters,
        /// and this one adds a bool after the out array. Four out ints are filled before the array:
        /// count, max recipe number, back count and out-his count.
        /// </summary>
        long m_lngGetOrderByPatientAndState2(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int p_intVeiwerType, out int intCount, out int MaxRecipeno, out int intBackCount, out int m_intOutHisCout, out clsBIHOrder[] arrOrder, bool p_blnChangeCreator, string p_strHjalririaID);
        /// <summary>
        /// Leaves out the bool. Its viewer-type parameter is named intVeiwerType rather than
        /// p_intVeiwerType, so a named argument binds only to the matching spelling.
        /// </summary>
        long m_lngGetOrderByPatientAndState2(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int intVeiwerType, out int intCount, out int MaxRecipeno, out int intBackCount, out int m_intOutHisCout, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
        /// <summary>
        /// Adds a fifth out int, a no-drug count, after the bool.
        /// </summary>
        long m_lngGetOrderByPatientAndState2(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int p_intVeiwerType, out int intCount, out int MaxRecipeno, out int intBackCount, out int m_intOutHisCout, out clsBIHOrder[] arrOrder, bool p_blnChangeCreator, out int m_intNoDrugCount, string p_strHjalririaID);
        long m_lngGetClinicalOrder(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID, string strEmpID, out DataTable p_dtLc, out string p_strClinicalType, string p_strHjalririaID);
        long m_lngGetRecipenNo(System.Security.Principal.IPrincipal p_objPrincipal, string strOrderID, out int RecipenNo, out int RecipenNo2, string p_strHjalririaID);
        long m_lngUpdateNoDrug(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strOrderIdArr, string p_strHjalririaID);
        /// <summary>
        /// The int multi-input flag comes after the out DataTable and before the hjalriria ID.
        /// </summary>
        long m_lngGetOrderStopSignByRegisterId(System.Security.Principal.IPrincipal p_objPrincipal, string registerid_chr, out DataTable m_dtOrderSign, int p_intMulitInput, string p_strHjalririaID);
        long m_mthGegCheckByID(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOrderDicID, out bool m_blHave, string p_strHjalririaID);
        long m_lngGetAttachOrder(System.Security.Principal.IPrincipal p_objPrincipal, string strOrderID, out string[] arrAttachID, string p_strHjalririaID);
        long m_lngExistAttchOrder(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderID, out bool p_blnExist, string p_strHjalririaID);
        long m_mthGetApplyTypeByID(System.Security.Principal.IPrincipal p_objPrincipal, string strItemID, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// Returns nothing, so the text arrives only through the out string. The next overload adds
        /// a remark out string, and supplying that extra out is what selects it.
        /// </summary>
        void m_mthGetMedicineInfo(IPrincipal p_objPrincipal, string ID, out string strText, string p_strHjalririaID);
        void m_mthGetMedicineInfo(IPrincipal p_objPrincipal, string ID, out string strText, out string strRemark, string p_strHjalririaID);
        string m_mthGetResourceIDByItemID(System.Security.Principal.IPrincipal p_objPrincipal, string strItemID, string p_strHjalririaID);
        long m_lngGetStorageList(System.Security.Principal.IPrincipal p_objPrincipal, out Dictionary<string, string> p_dtnStorageList, string p_strHjalririaID);
        /// <summary>
        /// Takes no key and returns a list of clsStorageListConfigVO.
        /// </summary>
        long m_lngGetConfig(System.Security.Principal.IPrincipal p_objPrincipal, out List<clsStorageListConfigVO> p_lstConfigVOArr, string p_strHjalririaID);
        /// <summary>
        /// Neither m_lngGetSysStorageConfig overload takes a hjalriria ID. The second one adds an
        /// area ID string as its last argument, after the four out dictionaries.
        /// </summary>
        long m_lngGetSysStorageConfig(System.Security.Principal.IPrincipal p_objPrincipal, out Dictionary<int, List<string>> p_dtnConfig, out Dictionary<string, string> p_dtnStorageName, out Dictionary<string, int> p_dtnStorageDefTypes, out Dictionary<string, string> p_dtnStorageDefDept);
        long m_lngGetSysStorageConfig(System.Security.Principal.IPrincipal p_objPrincipal, out Dictionary<int, List<string>> p_dtnConfig, out Dictionary<string, string> p_dtnStorageName, out Dictionary<string, int> p_dtnStorageDefTypes, out Dictionary<string, string> p_dtnStorageDefDept, string p_strAreaId);
        /// <summary>
        /// Here the hjalriria ID comes before the out parameter and no principal is taken. The same
        /// applies to the last two members, so positional calls must follow this order rather than
        /// the usual one.
        /// </summary>
        long m_mthGetstrInsuranceIdByItemId(string p_strItemId, string p_strHjalririaID, out DataTable dtResult);
        /// <summary>
        /// Returns to the usual order, principal first and hjalriria ID last. It takes the same
        /// inputs and fills the same clsBIHBed array type as m_lngGetBedByArea.
        /// </summary>
        long m_lngGetPatientByArea(System.Security.Principal.IPrincipal p_objPrincipal, string strAreaID, string strInputCode, out jalmeDor.Ipd.ValueObject.clsBIHBed[] arrBed, string p_strHjalririaID);
        /// <summary>
        /// This method takes no principal. The hjalriria ID comes first and the DataTable is
        /// returned last.
        /// </summary>
        long m_mthGetRecipeTypeInfo(string p_strHjalririaID, out System.Data.DataTable p_dtRecipeType);
        /// <summary>
        /// The types filter is a single string, placed before the hjalriria ID and the out
        /// DataTable.
        /// </summary>
        long m_lngGetSysConfig(string p_strTypes, string p_strHjalririaID, out System.Data.DataTable p_dtConfig);
    }
}
