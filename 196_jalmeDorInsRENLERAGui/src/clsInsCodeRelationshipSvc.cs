/*
 * Declares the service contracts that code in this namespace uses to reach classes of
 * Ins.RENLERA.Svc.dll: each interface carries a ComImport attribute naming that assembly file and
 * one fully qualified class inside it, and two delegate types close the file. Nearly every member
 * returns a long and hands its data back through out parameters, mostly DataTable, with some
 * string, Hashtable, VO or VO-array results. Ref parameters carry tables or objects in both
 * directions. A hjalriria ID string appears in most signatures but at varying positions, so each
 * call must follow its own signature rather than a shared order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Principal;
using System.Data;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.RENLERA.Gui
{
    /// <summary>
    /// 对下载项目进行处理的类
    /// </summary>
    [ComImport("Ins.RENLERA.Svc.dll", "jalmeDor.Ins.RENLERA.Svc.clsInsCodeRelationshipSvc")]
    public interface Inf_clsInsCodeRelationshipSvc
    {
        /// <summary>
        /// The VO is passed by ref, so the caller must pass an assigned variable, and after the
        /// call that variable holds whatever reference the implementation leaves in it, which need
        /// not be the one passed in.
        /// </summary>
        long m_lngInsertCodeRelationship(ref clsInsCodeRelationshipVO p_objRelation);

        /// <summary>
        /// The only filter is p_strHopstialId; the result table comes back through the out
        /// parameter, which any implementation must assign before returning normally.
        /// </summary>
        long m_lngQueryCodeRelationship(string p_strHopstialId, out DataTable p_dtdInfos);

        /// <summary>
        /// Unlike the insert above, the VO here is passed without ref, so the call cannot make the
        /// caller's variable refer to a different object.
        /// </summary>
        long m_lngUpdateCodeRelationship(clsInsCodeRelationshipVO p_objRelation);

        /// <summary>
        /// Deletion is keyed by two strings, p_strId and p_strHjalririaId, rather than by a VO as
        /// insert and update are.
        /// </summary>
        long m_lngDeleteCodeRelationship(string p_strId, string p_strHjalririaId);
    }

    /// <summary>
    /// 医保通用底层操作类，门诊和住院通用；
    /// </summary>

    [ComImport("Ins.RENLERA.Svc.dll", "jalmeDor.Ins.RENLERA.Svc.clsInsCommonSvc")]
    public interface Inf_clsInsCommonSvc
    {
        /// <summary>
        /// 根据收费过程编号，查询医保编码和名称
        /// </summary>
        /// <param name="p_strGroupId">类型（收费过程编码（24,26）、药品（27））</param>
        /// <param name="p_strType">类型值</param>
        /// <param name="p_strHisCode">HIS中编码（收费过程、药品）</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <param name="p_strCode">医保编码</param>
        /// <param name="p_strCodeName">医保名称</param>
        long m_lngGetInsCodeName(string p_strGroupId, string p_strType, string p_strHisCode, string p_strHjalririaID, out string p_strCode, out string p_strCodeName);

        /// <summary>
        /// 根据大项编码查询医保小项数据
        /// </summary>
        /// <param name="p_strGroupId">类型（收费过程编码（24,26）、药品（27））</param>
        /// <param name="p_strType">类型值</param>
        /// <param name="p_strHjalririaID">医院编码</param>
        /// <param name="dt">返回医保小项信息</param>

        long m_lngGetInsDicInfo(string p_strGroupId, string p_strType, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// Same result shape as m_lngGetInsCodeName, a code and a name through two out strings, but
        /// the hospital string comes first here while m_lngGetInsCodeName takes its hjalriria ID
        /// fourth.
        /// </summary>
        long m_lngGetInsDoctorInfoByRegisterId(string p_strHopstailId, string p_strGroupid, string p_strRegisterid, out string p_strCode, out string p_strCodeName);

        /// <summary>
        /// Differs from the previous member only in its third input, p_strOutpatRecipeid instead of
        /// p_strRegisterid; since both are strings, passing the wrong ID to either method still
        /// compiles.
        /// </summary>
        long m_lngGetInsDoctorInfoByOutPatRecipeid(string p_strHopstailId, string p_strGroupid, string p_strOutPatRecipeid, out string p_strCode, out string p_strCodeName);
    }
    /// <summary>
    /// 医保查询类，门诊和住院通用；
    /// </summary>

    [ComImport("Ins.RENLERA.Svc.dll", "jalmeDor.Ins.RENLERA.Svc.clsInsYBQuery")]
    public interface Inf_clsInsYBQuery
    {
        /// <summary>
        /// The two int arguments, type and searchType, are plain ints with no enum, so the
        /// signature does not limit their values; m_lngGetChargeInfoByIDExt further down has
        /// exactly the same parameter list.
        /// </summary>
        long m_lngGetChargeInfoByID(IPrincipal p_objPrincipal, string ID, int type, int searchType, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// Despite its m_mth prefix this member returns a long like the m_lng members, so its
        /// result is read the same way.
        /// </summary>
        long m_mthGetDepartmentByUserID(string p_strHjalririaID, string strEmpID, out DataTable p_dt);

        /// <summary>
        /// The result is an untyped Hashtable, so the caller reads entries by key and must cast
        /// each value to the type it expects.
        /// </summary>
        long m_lngGetSystemConfigForHashTable(string p_strTypes, string p_strHjalririaID, out Hashtable p_htConfig);

        /// <summary>
        /// Item IDs arrive as a List&lt;string&gt; and all results come back in one table.
        /// </summary>
        long m_lngGetItemInsInfo_Zjyb(string p_strHjalririaID, List<string> p_lstItemID, out DataTable dtResult);

        long m_lngInpPayInfo(string p_strHjalririaID, string p_strRegisterId, out DataTable dtChargeInfo);

        /// <summary>
        /// The Hashtable goes by ref, so the caller must supply an assigned variable, and the
        /// implementation may add entries to it or replace it outright.
        /// </summary>
        long m_lngGetItemRailwayCatCode(string p_strHjalririaID, List<string> p_lstItemID, ref Hashtable p_hasYBCatCode);

        long m_lngGetMedicineStorageBaseInfo(string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// This and the next two members share one parameter list (storage ID, hjalriria ID, start
        /// and end as DateTime, out table), so a call can be switched between them without changing
        /// its arguments.
        /// </summary>
        long m_lngGetMedicineStorageCheckData(string p_strMedicineStorageID, string p_strHjalririaID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult);

        long m_lngGetMedicineInStorageData(string p_strMedicineStorageID, string p_strHjalririaID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult);

        long m_lngGetPutMedicineData(string p_strMedicineStorageID, string p_strHjalririaID, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtbResult);

        /// <summary>
        /// Same as the three members above without the date range.
        /// </summary>
        long m_lngGetMedicineStorageData(string p_strMedicineStorageID, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// m_lngGetBihPatientInfo_SD further down takes the identical parameter list; likewise
        /// m_lngInpPayInfo and m_lngInpPayInfo_SD.
        /// </summary>
        long m_lngGetBihPatientInfo(string p_strBihRegisterID, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetInterfaceDic(string p_strGroupID, string p_strModuleID, out DataTable p_dtbResult);

        /// <summary>
        /// System.Data.DataTable written in full is the same type as the DataTable used elsewhere
        /// in this file, given the using System.Data directive.
        /// </summary>
        long m_selectDicIns(string strGroupId, out System.Data.DataTable dt);

        long m_lngGetPlatformRelation(string p_strPlatformCode, string p_strHjalririaID, out string p_strResult);

        /// <summary>
        /// The two optional DateTime parameters follow the out parameter; when omitted, each takes
        /// new DateTime(), which equals DateTime.MinValue, 0001-01-01 00:00:00.
        /// </summary>
        long m_lngGetBihOrderBaseInfo(string p_strGroupID, int p_intQueryType, string p_strID, string p_strHjalririaID, out DataTable p_dtbResult, DateTime dtmStart = new DateTime(), DateTime dtmEnd = new DateTime());

        /// <summary>
        /// Matches the first five parameters of m_lngGetBihOrderBaseInfo but has no date range.
        /// </summary>
        long m_lngGetBihOrderDetailInfo(string p_strGroupID, int p_intQueryType, string p_strID, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngSelectInterfaceDicById(string strGroupCode, out DataTable dtResult);

        long m_lngSelectIntefaceInfo(string strGroupCode, string strType, out DataTable dtResult);

        /// <summary>
        /// The business type is a free string here and in several members below, so the signature
        /// does not restrict its values.
        /// </summary>
        long m_lngSelectTranscation(string strRegister, string m_strHJALRIRIAID_CHR, string strBusinessType, out DataTable dtb_trans);

        /// <summary>
        /// Start and end are strings here, while the storage queries above take DateTime, so the
        /// caller chooses the date text format itself.
        /// </summary>
        long m_lngDailyInfo(string p_strStart, string p_strEnd, string m_strHJALRIRIAID_CHR, out DataTable p_dtbResult);

        long m_lngDailyDetailInfo(string strRegister, string m_strHJALRIRIAID_CHR, out DataTable p_dtbResult);

        long m_lngGetDiagnoseInfo(string strRegister, string m_strHJALRIRIAID_CHR, out DataTable p_dtbResult);

        long m_lngGetOpdPatientInfo(string p_strID, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// Two out parameters sit between the inputs and the trailing string type, so a positional
        /// call must place type last, after both out arguments.
        /// </summary>
        long m_lngGetLastOpdRegisterIDByIpdRegisterID(string p_strRegisterID, string p_strHjalririaID, out string p_strLastOpdRegisterID, out DataTable p_dtbResult, string type);

        long m_lngSelectPatientManageData(string p_strRegisterid, string p_strCaseid, string p_strHjalririaid, out DataTable p_dtbResult);
        /// <summary>
        /// strSelectDate is a string, so as with m_lngDailyInfo the caller formats the date.
        /// </summary>
        long m_lngSelectInsFee(string strSelectDate, string m_strHJALRIRIAID_CHR, string strBuninessType, out DataTable dt);

        /// <summary>
        /// Overloaded by arity with the next member: three strings plus the out table select this
        /// form, two strings plus the out table select the other.
        /// </summary>
        long m_lngSelectSysInfo(string strGroupId, string strType, string strHjalririaID, out DataTable dtb_dpt);

        long m_lngSelectSysInfo(string strType, string strHjalririaID, out DataTable dtb_dpt);

        /// <summary>
        /// All seven parameters are strings, so swapping two still compiles; note the HIS name
        /// comes before the HIS code, while the insurance code comes before its name.
        /// </summary>
        long m_lngSaveInsDic(string strHjalririaID, string groupID, string strType, string strHisCodeName, string strHisCode, string strInsCode, string strInsCodeName);

        /// <summary>
        /// Overloaded by arity with the next method: a hjalriria ID alone selects this form, while a
        /// data type, a HIS code and a hjalriria ID select the other.
        /// </summary>
        long m_lngSelectInsDic(string strHjalririaID, out DataTable dtb_dic);

        long m_lngSelectInsDic(string p_strDataType, string p_strHisCode, string hjalririaID, out DataTable dt);

        long m_lngSelectInsDrug(string p_strHosptilId, out DataTable dtb_drug);

        /// <summary>
        /// This and the next two members take content first and hjalriria ID second, whereas
        /// m_lngQueryIcd10 and the members after it take hjalriria ID first; all are strings, so a
        /// swapped order compiles.
        /// </summary>
        long m_lngSelectInsDrugByConditional(string strContent, string p_strHjalririaID, out DataTable dt);

        long m_lngSelectInsDiagByConditional(string strContent, string p_strHjalririaID, out DataTable dt);

        long m_lngSelectInsMetricalByConditional(string strContent, string p_strHjalririaID, out DataTable dt);

        long m_lngQueryIcd10(string p_strHjalririaID, string strContent, out DataTable dt);

        long m_lngQueryDiagPackage(string p_strHjalririaID, string strContent, out DataTable dt);

        long m_lngQueryChargePackage(string p_strHjalririaID, string strContent, out DataTable dt);

        long m_lngSelectDrug(string strHjalririaID, string p_strContent, out DataTable dt);

        long m_lngQueryHisDiagInfo(string strHjalririaID, string p_strContent, out DataTable dt);

        long m_lngQueryHisMaterialInfo(string strHjalririaID, string p_strContent, out DataTable dt);

        long m_SelectDept(string hjalririaId, out DataTable dt);

        long m_mthGetDoctorInsCode(string strDocCode, string strHjalririaCode, out DataTable dt);

        long m_mthGetOprRegBaseInfo(string p_strRegisterID, string p_strHjalririaID, out DataTable dt);

        long m_mthGetOprRegDetailInfo(string p_strRegisterID, string p_strHjalririaID, out DataTable dt);

        long m_lngGetPatientPaytypeInfo(string p_strPatientPaytypeID, string p_strHjalririaID, out string p_strResult);

        long m_lngGetBihRegisterResultForYB(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetBihChargeResultForYB(string p_strRegisterID, string p_strBusinessType, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetPatientData(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetOprRegisterID(string p_strPatientCard, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetInsuranceData(string p_strInsuranceID, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetBihPatientInfo_SD(string p_strBihRegisterID, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngInpPayInfo_SD(string p_strHjalririaID, string p_strRegisterId, out DataTable dtChargeInfo);

        /// <summary>
        /// The result comes back as an array of clsBaseCharegeItemCat_VO instead of a DataTable.
        /// </summary>
        long m_lngFindChargeItemCatList(string strHjalririaID, out clsBaseCharegeItemCat_VO[] dtb_List);

        /// <summary>
        /// Category IDs arrive as a List&lt;string&gt;, alongside a single content string.
        /// </summary>
        long m_mthFindBaseChargeItem(List<string> strCatID, string strContent, string strHjalririaID, out DataTable dt);

        long m_lngGetPaytypeID(string strIDCardId, string m_strHJALRIRIAID_CHR, out DataTable dtbPatient);

        long m_lngGetPaytypeID_sd(string strIDCardId, string m_strHJALRIRIAID_CHR, out DataTable dtbPatient);

        long m_lngGetSerialInfo(string strHjalririaID, string m_strPatientID, string m_strRecipeID, out DataTable dtbInsChargeInfo);

        long m_lngGetInsDept(string strHjalririaID, string strGroupID, string strHisDeptID, out DataTable dtbDeptInfo);

        /// <summary>
        /// Mixes an int type, a string insFlag and two DateTime values; the date pair is named
        /// after in- and outpatient dates rather than start and end.
        /// </summary>
        long m_lngGetSelfPaymentRatio(string strHjalririaID, int type, string insFlag, DateTime inpatientDate, DateTime outpatientDate, out DataTable dtbSelfPaymentRatio);

        /// <summary>
        /// Returns two strings through out parameters and no table.
        /// </summary>
        long m_lngGetInsTreatment(string strHjalririaID, string registerID, out string treatment, out string insClass);

        long m_lngGetPatientDataByCardNo(string p_strCardNo, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetOpRegisterID(string m_strRegisteID, string strSelectDate, string p_strHjalririaID, out DataTable dtResult);

        long m_lngGetMedicalcategory(string m_strRegisteID, string p_strHjalririaID, out string strMedicalcategory, out string strBigDiscategory_chr);

        /// <summary>
        /// Shares its name stem with m_lngGetSelfPaymentRatio but selects by orderID and itemID
        /// strings instead of dates.
        /// </summary>
        long m_lngGetselectedSelfPaymentRatio(string strHjalririaID, int type, string orderID, string itemID, out DataTable dtbSelfPaymentRatio);

        long m_lngGetInfotoCallBackCharge(string strSerialNum, string p_strBusinessType, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetOrderDetail_SHYBZNSH(string p_strRegisterId, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngSelectSerialnum(string strRegisterid, string strSelectDate, string m_strHJALRIRIAID_CHR, out DataTable dt);

        long m_lngGetInsuranceIdAndGovCardByPatientId(string p_strPatientId, string p_strHjalririaId, out string p_strInsuranceId, out string p_strGovCard);

        long m_lngGetDoctorInfo(string strRegisterID, string strHjalririaId, out DataTable ResultTable);

        /// <summary>
        /// m_lngGetMZpatientConsultationInfo below has the same parameter list, and so does the
        /// pair m_lngGetCurrentDayOperatorInfo and m_lngGetCurrentDayOperatorInfoMZ.
        /// </summary>
        long m_lngGetOutpatientConsultationInfo(string p_strPatientName, string p_strDoctorName, DateTime p_dtStart, DateTime p_dtEnd, string p_strHjalririaId, out DataTable p_dtbOutpatientConsultationInfo);

        long m_lngGetMZpatientConsultationInfo(string p_strPatientName, string p_strDoctorName, DateTime p_dtStart, DateTime p_dtEnd, string p_strHjalririaId, out DataTable p_dtbOutpatientConsultationInfo);

        long m_lngGetCurrentDayOperatorInfo(string p_strOperDate, string p_strHjalririaId, out DataTable p_dtOperatorInfo);

        long m_lngGetCurrentDayOperatorInfoMZ(string p_strOperDate, string p_strHjalririaId, out DataTable p_dtOperatorInfo);

        /// <summary>
        /// TotalMoney is a decimal here, unlike the money amounts passed as strings in
        /// Inf_clsInsYBUpdate.m_lngInsertCharge.
        /// </summary>
        long m_lngGetHISCharg(string p_strRegisterID, string p_strSerialnum, decimal TotalMoney, string p_strHjalririaId, out DataTable p_dtChargInfo);

        long m_lngGetPatientDataByIdCard(string p_strIdCard, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetChargeInfoByIDExt(IPrincipal p_objPrincipal, string ID, int type, int searchType, string p_strHjalririaID, out DataTable dt);

        long m_lngGetRegisterInfo_BH(string m_strRegisteID, string p_strHjalririaID, out DataTable dtInfo);

        long m_lngGetOrderDetail_SHYBZNSH_BH(string p_strRegisterId, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetDiagnose_BH(string p_strRegisterId, string p_strHjalririaID, out DataTable p_dtbResult);

        long m_lngGetPaytypeID_Ex(string strRegister, string m_strHJALRIRIAID_CHR, out DataTable dtbPatient);

        long m_lngGetYBItem_zj(string m_strHJALRIRIAID_CHR, out DataTable dtbPatient);

        /// <summary>
        /// The hjalriria ID comes after the out parameter here, the reverse of nearly every other
        /// member.
        /// </summary>
        long m_lngInpPayInfo_POSTurn(string strInvoiceNO, out DataTable dtResult, string strHjalririaID);
    }

    /// <summary>
    /// 医保数据更新类，门诊和住院通用；
    /// </summary>

    [ComImport("Ins.RENLERA.Svc.dll", "jalmeDor.Ins.RENLERA.Svc.clsInsYBUpdate")]
    public interface Inf_clsInsYBUpdate
    {
        /// <summary>
        /// Of all members of this interface, only m_strGetDate returns something other than long.
        /// </summary>
        long m_lngInsertInpPay(string p_strHjalririaID, string p_strRegisterId, clsJSCharge_VO ChargeVO);

        long m_lngUpdateInpPay(string p_strHjalririaID, string p_strRegisterId);

        long m_lngSelectPatient(string p_strHjalririaID, string p_strRegisterId, out DataTable dt);

        long m_lngSelectGOVCARD(string p_strHjalririaID, string p_strRegisterId, out DataTable dt);

        long m_lngSaveRegistration(string p_strHjalririaID, string p_strRegisterId, clsJSYBPatientInfo_VO PatientInfoVo, string JYDJH);

        long m_lngSaveBusiness(string p_strHjalririaID, string p_strRegisterId, clsJSYBBusiness_VO Business_VO);

        long m_lngMedicalRegistration(string p_strHjalririaID, string p_strRegisterId, out DataTable dt);

        long m_lngUpdateHjalriria(string p_strHjalririaID, string p_strRegisterId);

        /// <summary>
        /// Returns a string directly and takes an int flag; the signature does not declare which
        /// flag values are accepted.
        /// </summary>
        string m_strGetDate(int flag);

        /// <summary>
        /// m_selectDetail two members below takes register ID first and hjalriria ID second, the
        /// reverse of this method, and adds a business type.
        /// </summary>
        long m_lngSelectDetail(string hjalririaId, string p_strRegisterId, out DataTable dt);

        /// <summary>
        /// Five string inputs and no out parameter; m_strJson and m_strType are positional strings,
        /// so their order must be kept.
        /// </summary>
        long m_insertSerialInfo(string hjalririaId, string p_strRegisterId, string serialNum, string m_strJson, string m_strType);

        long m_selectDetail(string strRegId, string hjalririaId, string m_strBusinessType, out DataTable dt);

        /// <summary>
        /// The table goes by ref, so the caller must pass an assigned variable and may get back a
        /// different table; the diag, metr, package and charge-item-package save members share this
        /// shape.
        /// </summary>
        long m_lngSaveDrugList(string strInsTypeID, string strInsName, ref DataTable dt, string p_strHjalririaID);

        long m_lngClearDrugList(string p_strHjalririaID);

        /// <summary>
        /// Amounts are passed as strings, so the caller formats them, unlike the decimal used in
        /// m_lngInsertOrUpdateSelfPayRatioDetail.
        /// </summary>
        long m_lngInsertCharge(string strHjalririaID, string m_strRegisteid, string totalMoney, string insCountMoney, string selfMoney);

        long m_lngSaveDiagList(string strInsTypeID, string strInsName, ref DataTable dt, string p_strHjalririaID);

        long m_lngSaveMetrList(string strInsTypeID, string strInsName, ref DataTable dt, string p_strHjalririaID);

        /// <summary>
        /// This and the next two members take an int tag first, then content and hjalriria ID.
        /// </summary>
        long m_lngSelectHisDrugByConditional(int tag, string strContent, string strHjalririaID, out DataTable dtb_List);

        long m_lngSelectHisDiagByConditional(int tag, string strContent, string strHjalririaID, out DataTable dtb_List);

        long m_lngSelectHisMetricalByConditional(int tag, string strContent, string strHjalririaID, out DataTable dtb_List);

        /// <summary>
        /// Has no type ID or name strings, unlike the other save-list members.
        /// </summary>
        long m_lngSaveDiseaseList(string p_strHjalririaID, ref DataTable dt);

        long m_lngSavePackageList(string strInsTypeID, string strInsName, ref DataTable dt, string hjalririaid_chr);

        long m_lngSaveChargeItemPackageList(string strInsTypeID, string strInsName, ref DataTable dt, string hjalririaid_chr);

        long m_lngUpdateCostDetailStatus(string strBusinessType, string m_strRegisteid, string m_strHJALRIRIAID_CHR);

        /// <summary>
        /// The table is passed without ref, so the implementation cannot hand a different table
        /// back to the caller.
        /// </summary>
        long m_lngUpdateMedMatchStatus(DataTable p_dtbMed, string m_strHJALRIRIAID_CHR);

        long m_lngUpdateOrderMatchStatus(DataTable p_dtbMed, string m_strHJALRIRIAID_CHR);

        long m_lngUpdateRegInfoById(string strDiseaseCode, string strDiseaseName, string m_strRegisteid, string m_strHJALRIRIAID_CHR);

        long m_selectDetailByDate(string strRegId, string strDate, string m_strHJALRIRIAID_CHR, out DataTable dt);

        /// <summary>
        /// The total money is again a string, and m_inType is the last of six string inputs.
        /// </summary>
        long m_insertSerialInfoToCharge(string m_strHJALRIRIAID_CHR, string m_strRegisteid, string strSerialNum, string strRes, string strTotalMoney, string m_inType);

        /// <summary>
        /// iFlag is a plain int; the matching undo below takes two int statuses, new before old,
        /// ahead of the register ID.
        /// </summary>
        long m_lngSaveRegistrd_SD(string p_strHjalririaID, string p_strRegisterId, clsSDJNYB_VO PatientInfoVo, string JYDJH, int iFlag);

        long m_lngUndoRegistrd_SD(int p_intStatusNew, int p_intStatusOld, string p_strRegisterId, string JYDJH, string p_strHjalririaID);

        /// <summary>
        /// Overloaded with the next member by the type of the third argument, clsSDJNYBCharge_VO or
        /// clsCtl_SDJNCityCharge_VO; the argument's static type selects the method.
        /// </summary>
        long m_lngSaveCharge_SD(string p_strHjalririaID, string p_strRegisterId, clsSDJNYBCharge_VO ChargeInfoVo);

        long m_lngSaveCharge_SD(string p_strHjalririaID, string p_strRegisterId, clsCtl_SDJNCityCharge_VO objCityCharge);

        long m_lngInsertChargeDetail(string m_strHJALRIRIAID_CHR, clsSDJNMZ_balance objBalance, clsInsPatient_VO objInsPatient, clsInsOutCharge_VO objInsOutCharge, string m_strEmptID);

        long m_lngGetMedicalRecordInfo(string m_strRecipeID, string m_strHJALRIRIAID_CHR, out DataTable dtbRecipe);

        long m_lngInsertCityChargeDetail(string m_strHJALRIRIAID_CHR, clsJNMZ_patientCharge objBalance, clsInsPatient_VO objInsPatient, clsInsOutCharge_VO objInsOutCharge, string m_strGroupID);

        long m_lngInsertCityChargeDetailMG(string m_strHJALRIRIAID_CHR, clsJNMG_patientCharge objBalance, clsInsPatient_VO objInsPatient, clsInsOutCharge_VO objInsOutCharge);

        /// <summary>
        /// Takes the same clsCtl_SDJNCityCharge_VO as the second m_lngSaveCharge_SD overload, under
        /// a different name.
        /// </summary>
        long m_mthSaveJNCityChargeInfo(string strHjalririaID, string strRegisterID, clsCtl_SDJNCityCharge_VO objCityCharge);

        long m_lngUpdateChargeInfoByRes(string strHjalririaID, string strRegisterID);

        /// <summary>
        /// Overloaded with the next member by the patient charge type, clsJNMZ_patientCharge or
        /// clsJNMG_patientCharge.
        /// </summary>
        long m_lngUpdateCityChargeDetail(string strHjalririaID, clsJNMZ_patientCharge objPatientCancelCharge, clsInsPatient_VO clsInsPatient_VO, clsInsOutCharge_VO clsInsOutCharge_VO);

        long m_lngUpdateCityChargeDetail(string m_strHJALRIRIAID_CHR, clsJNMG_patientCharge objBalance, clsInsPatient_VO objInsPatient, clsInsOutCharge_VO objInsOutCharge);

        /// <summary>
        /// Takes only a list of VOs, with no separate hjalriria ID argument.
        /// </summary>
        long m_lngSaveSDSelfPaymentRatio(List<clsSDSelfPaymentRatio_VO> p_lstSDSelfPaymentRatioVO);

        /// <summary>
        /// The ratio is a decimal while the type is an int and the remaining inputs are strings.
        /// </summary>
        long m_lngInsertOrUpdateSelfPayRatioDetail(string m_strHJALRIRIAID_CHR, string orderID, decimal selfPayRatio, string sbjglx, string selfPaySM, int type, string xzbz);

        long m_lngGetEmpNoById(string p_strHJALRIRIAID_CHR, string p_strEmpId, out string p_strEmpNo);

        /// <summary>
        /// m_lngUpdateYBStatus below has the same list and flag inputs but no hjalriria ID.
        /// </summary>
        long m_lngUpdateSendFlag(List<string> p_lstPChargeIdArr, string p_strFlag, string m_strHJALRIRIAID_CHR);

        long m_lngSaveYbInfoOfMz(string p_strPatientId, clsSDJNMZ_patient objPatient, string p_strHopstailId, out string p_seqId);

        /// <summary>
        /// Returns a clsSDJNMZ_patient object through its out parameter instead of a table.
        /// </summary>
        long m_lngGetYBCardInfoByPatientId(string p_strPatientId, string p_strHopstailId, out clsSDJNMZ_patient p_objPatient);

        long m_lngUpdateYBStatus(List<string> p_lstPChargeIdArr, string p_strFlag);

        long m_lngCancelYBInfo(string p_strSeq, string p_strHopstailId);

        long m_lngUpdateSerialContent(string SerialContent, string m_strRegisteid, string p_strBusinessType, string m_strHJALRIRIAID_CHR);

        long m_lngSaveOutpatientConsultationInfo(clsVO_SzNewYbOutpatientConsultationVO p_objOutpatientConsultationVO);

        //江苏泰州市医保小病统筹，更改处方流水单状态
        long m_lngUpdatePstatus(string strRegID, string strStatus, string p_strHjalririaID);

        //无锡自由选择医保之智能审核反馈信息
        long m_lngAddZhybZnshFeedbackInfo(clsVO_SzybZhybZnshFeedbackVO p_objSzybZhybZnshFeedbackVO);

        //无锡自由选择医保之智能审核
        long m_lngUpdateZhybZnshFeedbackInfo(string p_strTran_serial_no, string p_strHjalririaId, string p_strFeedback_isjj, string p_strFeedback_iszlxy,
                                   string p_strFeedback_content, string p_strFeedback_empidt, string p_strFeedback_empno);

        /// <summary>
        /// The four out strings follow the same order as the two inputs, in-diagnosis before
        /// out-diagnosis, with the ICD pair after the code pair.
        /// </summary>
        long m_lngGetCaseInDiagnose2AndOutDiagnose2(string m_strHJALRIRIAID_CHR, string m_strRegisterId, string InDiagnose2Name, string OutDiagnose2Name, string CaseName,
                                    out string InDiagnose2, out string OutDiagnose2, out string InDiagnose2ICD, out string OutDiagnose2ICD);
        long m_lngUpdateYBInfoStatus(string strBusinessType, string m_strRegisterid, string m_strSerialnum, string m_strHJALRIRIAID_CHR);
        /// <summary>
        /// Both tables are passed without ref, so they are only inputs to the call.
        /// </summary>
        long m_lngSaveChargeInfo_JZ(string p_strJYDJH, string m_strInvoiceNO, DataTable dtCharge, DataTable dtChargeDetail, string m_strHJALRIRIAID);

        //保存pos交易信息
        long m_lngSavePosCharge(string strInvoiceNO, decimal Amt, string pzh, int mzflag, string p_strHjalririaID);

        //修改pos交易信息
        long m_lngUpdatePosCharge(string strInvoiceNO, string strHjalririaID);

    }

    /// <summary>
    /// 医保数据更新类，有部分项目不能通用；
    /// </summary>
    [ComImport("Ins.RENLERA.Svc.dll", "jalmeDor.Ins.RENLERA.Svc.clsInsYB_SZ_BH")]
    public interface Inf_clsInsYB_SZ_BH
    {
        long m_lngGetInsOutpatrecipedeInfo(string p_strHopstailId, string p_strOutpatrecipedeid, out DataTable p_dtdRes);

        /// <summary>
        /// IDs are grouped in a Dictionary whose string keys each map to a List&lt;string&gt;.
        /// </summary>
        long m_longSetUpdateStatus(string p_strStatus, Dictionary<string, List<string>> p_dicIds, string p_strOutpatrecipeId, string p_strHjalririaId);

        long m_lngGetDocTorInfo(string p_strHopstailId, string p_strOutpatrecipedeid, out DataTable p_dtdRes);

        long m_lngGetPatientRegisterInfo(string p_strHopstailId, string p_strOutpatrecipedeid, out DataTable p_dtdRes);

        /// <summary>
        /// Start and end are strings, so the caller formats the date range.
        /// </summary>
        long m_lngGetChargeDInfo(string p_strHopstailId, string p_strStart, string p_strEnd, out DataTable p_dtdRes);

        long m_lngInsertFZinfo(DataTable dt, string p_strHostpitalId);

        /// <summary>
        /// Shares its name with Inf_clsInsYBUpdate.m_lngUpdateSendFlag but has a different
        /// parameter list; which one runs depends on the interface type of the variable used.
        /// </summary>
        long m_lngUpdateSendFlag(List<string> p_lstUNids, string p_strSer, string p_strRegister, string p_strHostpitalId);

        long m_lngGetPatientReferralInfo(string p_strRegister, string p_strHostpitalId, out DataTable dtInfo);
    }


    /// <summary>
    /// 苏州住院医保数据读取接口，用于住院病人医保从HIS流程；
    /// </summary>
    [ComImport("Ins.RENLERA.Svc.dll", "jalmeDor.Ins.RENLERA.Svc.clsZyYbByOracle_Svc")]
    public interface Inf_clsZyYbByOracle_Svc
    {
        /// <summary>
        /// The ODBC connection string is supplied by the caller, and the register result comes back
        /// as a clsYBRegister_VO through out.
        /// </summary>
        long m_lngGetRegisterInfo_new(IPrincipal p_objPrincipal, string p_strHjalriRiaNO, string strODBCConn, string p_strIDCard, string p_strRYRQ, out clsYBRegister_VO p_objYBRegisterVo);

        /// <summary>
        /// Returns two decimal amounts through out parameters.
        /// </summary>
        long m_lngReceiveData_new(IPrincipal p_objPrincipal, string strODBCConn, string p_strHjalririaNO, string p_strJYDJH, string m_strInvoiceNO, string m_strHJALRIRIAID, out decimal p_decZFY, out decimal p_decGRZZF);

        /// <summary>
        /// Takes an int charge type and a List&lt;string&gt; of charge IDs, returning the rows in
        /// one table.
        /// </summary>
        long m_lngGetUpLoadData(IPrincipal p_objPrincipal, string p_strResterID, string p_strHjalririaID, int intChargeType, List<string> p_lstPChargeId, out DataTable dtResult);

    }
    /// <summary>
    /// 苏州住院医保数据读取接口，必须有；
    /// </summary>
    [ComImport("Ins.RENLERA.Svc.dll", "jalmeDor.Ins.RENLERA.Svc.clsZyYbByOracle_Svc_Required")]
    public interface Inf_clsZyYbByOracle_Svc_Required
    {
        /// <summary>
        /// All inputs are positional strings apart from the table and the bool ZJS_flag, so
        /// swapping two strings still compiles.
        /// </summary>
        long m_lngUpLoadYBChargeInfo_new(IPrincipal p_objPrincipal, string p_strResterID, string p_strYBDNS, string p_strHospotalNO, string p_strYBJZJLH, string p_strIDCard, string p_strInPatientID, string p_strZGLB, DataTable dtResult, bool ZJS_flag, string m_strHJALRIRIAID);

        /// <summary>
        /// Takes no IPrincipal and no hjalriria ID; the data travels as a list of
        /// clsInsChargeZjyb_VO.
        /// </summary>
        long m_lngUpLoadYBChargeInfo_Mz_new(string p_strYBDNS, string p_strHospotalNO, List<clsInsChargeZjyb_VO> lstInsChargeVO);
    }
    /// <summary>
    /// This delegate and the one of the same name in jalmeDor.Ins.RENLERA.Gui.Controller are separate
    /// types. A method group converts to either, but an instance of one cannot be assigned to the
    /// other without wrapping it.
    /// </summary>
    public delegate DataTable d_mtdBodyConstruct();
    /// <summary>
    /// Returns void, so several handlers can be combined with += and all run in order when the
    /// delegate is invoked.
    /// </summary>
    public delegate void del_AddRuslt(Dictionary<string, string[]> dicExtraInfo);
}
