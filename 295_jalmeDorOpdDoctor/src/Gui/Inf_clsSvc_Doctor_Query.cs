/*
 * Declares the read side of the doctor screens for outpatient work. Its members look up patients,
 * registrations, recipes and their detail lines, drugs and stock, charge items, usages,
 * departments, rooms and call state. Nearly every member takes a hjalriria ID string, spelled
 * p_strHjalririaID or p_strHjalririaId. Most members return a long and pass their data back
 * through out parameters, most often a DataTable; some return bool, string, int or void instead.
 * Many members also take an IPrincipal. The interface declares no fields and no required order of
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.Collections;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Opd.Doctor.Gui
{
    /// <summary>
    /// The attribute holds a DLL file name and a fully qualified type name as two plain strings, so
    /// the compiler does not check that such a type exists or that its members match these.
    /// </summary>
    [ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsSvc_Doctor_Query")]
    public interface Inf_clsSvc_Doctor_Query
    {
        /// <summary>
        /// 根据患者身份证获取住院病历号
        /// </summary>
        long m_mthFindHealthCard(IPrincipal p_objPrincipal, string p_strHjalririaId, int p_intExtendCardType, string strPatientCard, out string HealthCardNo);

        /// <summary>
        /// 根据条件查询病人医嘱内容。
        /// </summary>
        long m_lngGetRemind(string p_strDocID, string p_strBegin, string p_strEnd, string p_strHosID, out DataTable dtResult);

        /// <summary>
        /// 查询过敏药物信息
        /// </summary>
        long m_lngGetAnaphylaxisMed(string strFindVal, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 查询过敏药物序列号
        /// </summary>
        long m_lngGetItemIDByPatientID(string strPatientID, string p_strHjalririaID, out DataTable dtResultItemID);

        /// <summary>
        /// 根据药品名称获得药品序列号
        /// </summary>
        long m_mthAnaphylaxisMedInfo(string ID, string p_strHjalririaID, out clsAnaphylaxisMed_VO[] objAnaphylaxisMed);

        /// <summary>
        /// 获取药品默认剂量
        /// </summary>
        long m_lngGetDosuage(string p_strItemId, string p_strHjalririaID, out string p_strDosUsage);

        /// <summary>
        /// 获取科室列表（住院）
        /// </summary>
        long m_lngGetInDept(bool p_blnFalg, string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// 查询非出诊状态医生列表
        /// </summary>
        long m_lngGetDoctor(string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// 根据病人ID，查询病人信息
        /// </summary>
        long m_lngGetPatientInfoByID(string strPatientID, string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// 查询住院单信息
        /// </summary>
        long m_lngGetApplyInfo(string strPatientCard, string strPatientID, string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// 查询住院单信息--三院个性化
        /// </summary>
        long m_lngGetApplyInfo_solreto(string strPatientCard, string strPatientID, string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// “住院证申请界面的”判断病历是否已经打印过 
        /// </summary>
        bool m_blnCaseHisIsPrint(string p_strCaseHisId, string p_strHjalririaID);

        /// <summary>
        /// 查询病例历史和出生时间
        /// </summary>
        long m_lngGetCaseHisAndBirthTime(string strCaseHisID, string p_strHjalririaID, out DataTable dtResultTime);

        /// <summary>
        /// 根据挂号ID获取体温
        /// </summary>
        long m_lngGetTemperatureByRegisterID(string p_strHjalririaId, bool flag, string p_strPatientID, string p_strHjalririaID, out string temperature);

        /// <summary>
        /// 查询挂号级别
        /// </summary>
        long m_lngGetRegisterTypeByRegisterNo(string p_strRegisterId, string p_strHjalririaID, out string p_strRegTypeName, out string p_strRegDateSpace);

        /// <summary>
        /// 判断病历是否上报过传染病
        /// </summary>
        bool m_blnIsReportInfectByCaseID(string strCaseHistoryID, string p_strHjalririaID);

        /// <summary>
        /// 根据科室ID获取院区ID
        /// </summary>
        string m_strGetHosptialIDByDeptID(string strDeptID, string p_strHjalririaID);

        /// <summary>
        /// 查询医学嘱托
        /// </summary>
        long m_lngFindAllCooking(string p_strHjalririaID, out DataTable dtbResult);

        /// <summary>
        /// 查询处方信息
        /// </summary>
        long m_mthGetRecipeInfoByCaseHistoryID(bool p_blnShowOrderdic, string strCaseHistoryID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 查询药房信息
        /// </summary>
        long m_lngGetStorageInfo(string p_strHjalririaID, ref clsHRPTableService objHRPSvc, ArrayList MedDeductArr, out DataTable dtbResult);

        /// <summary>
        /// 有效挂号判断1
        /// </summary>
        bool m_blnIsAvailRegister(string RegID, string DoctID, string p_strHjalririaID);

        /// <summary>
        /// 获取处方信息
        /// </summary>
        long m_blnGetChuFang(string strPatientId, string p_strHjalririaID, out DataTable dtResultZ, out DataTable dtResultX);

        /// <summary>
        /// 药品成品库存是否足够
        /// </summary>
        bool m_blnCheckMedInventory(string p_strStoreID, string p_strItemID, decimal p_decNeedMedAmount, int p_intUnitType, decimal p_decMidPackQty, string p_strHjalririaID, out decimal p_decCurrentMedInventory);

        /// <summary>
        /// 药品扣药库存并生成扣药明细
        /// </summary>
        bool m_blnGetMedDeduct(string p_strHjalririaID, List<MedDeduct_VO> p_lstMedVO, out List<clsMedDeduct_VO> p_lstMedDeductVO, out string p_strReturnMsg);

        /// <summary>
        /// 判断处方是否有抗菌药物
        /// </summary>
        bool m_blnCheckMedIsAntibiotics(string p_strItemId, string p_strHjalririaID, out string p_strMedAGradeName, out List<string> p_lstRole);

        /// <summary>
        /// 判断药品是否可以开到同一张处方上
        /// </summary>
        bool m_blnCanDrawInSameRecipe(string p_strHjalririaID, List<string> p_lstItemId);

        /// <summary>
        /// 根据病人身份证获取病人卡类型
        /// </summary>
        long m_lngGetCardTypeByID(IPrincipal p_objPrincipal, string p_strCardNO, string p_strHjalririaID, out string p_strCardType);

        /// <summary>
        /// 根据科室编号获取科室代码
        /// </summary>
        long m_lngGetDeptCodeByID(IPrincipal p_objPrincipal, string p_strDeptId, string p_strHjalririaID, out string p_strDeptCode);

        /// <summary>
        /// 查询处方医嘱根据病人ID
        /// </summary>
        long m_lngFindRecipeOrderByPatientID(string PatientID, string p_strHjalririaID, out System.Data.DataTable table);

        /// <summary>
        /// 查询处方医嘱根据处方医嘱ID
        /// </summary>
        long m_lngFindRecipeOrderByOutpatrecipeidID(string OutpatrecipeidID, string p_strHjalririaID, out System.Data.DataTable table);

        /// <summary>
        /// 查询系统药嘱模板
        /// </summary>
        long m_lngFindRecipeMoBangAll(string gxgy_id, string str, string p_strHjalririaID, out System.Data.DataTable table);

        /// <summary>
        /// 判断处方是否已提交
        /// </summary>
        long m_lngRecipeIsCommit(string p_strRecipeId, string p_strHjalririaID, out bool p_blnIsCommit);

        /// <summary>
        /// 获取医生职称对应ID
        /// </summary>
        string m_strGetDoctRankID(string p_strDoctRankName, string p_strHjalririaID);

        /// <summary>
        /// 根据项目ated_orderdic.orderdicid查找对应的医保编码
        /// </summary>
        string m_strGetUserCode(string p_strOrderdicid, string p_strHjalririaID);

        /// <summary>
        /// 获取病人挂号就诊状态
        /// </summary>
        long m_lngGetOpFurtherDiagInPeriod(string p_strRegisterId, string p_strHjalririaID, out int p_intOpFurtherDiag);

        /// <summary>
        /// 获取病人近期病例
        /// </summary>
        long m_mthFindMaxCaseHistory_obdatix(IPrincipal p_objPrincipal, string p_strHjalririaId, string p_strRegisterId, out DataTable dt);

        /// <summary>
        /// 药房数据是否存在,存在则取此药房读取处方
        /// 否则读取公共药房处方
        /// </summary>
        long m_lngExistsStore(string p_strHjalririaID, out string[] ExistsStore);

        /// <summary>
        /// 查询取诊单取诊日期
        /// </summary>
        long m_lngGetDiagRecDate(IPrincipal p_objPrincipal, string p_strTakeDiagRecId, string p_strHjalririaID, out DateTime p_dtTakeDiagRecDate);

        /// <summary>
        /// 获取登陆诊室信息1
        /// </summary>
        long m_mthGetDiagnoseareaid(IPrincipal p_objPrincipal, string m_strcurSystemIp, string p_strHjalririaID, out int m_intRoomId, out int m_intDiagnoseareaid, out string m_strRoomNumber);

        /// <summary>
        /// The value for strRegId comes back through the out string m_strSex. The implementation
        /// must assign it on every return path, so callers need not initialize it.
        /// </summary>
        long m_mthGetPatientSex(IPrincipal p_objPrincipal, string strRegId, string p_strHjalririaID, out string m_strSex);

        /// <summary>
        /// 获取登陆诊室信息2
        /// </summary>
        long m_mthSetCallLedXml(IPrincipal p_objPrincipal, string m_strIpAdress, string p_strHjalririaID, out DataTable p_lstResult);

        /// <summary>
        /// 查询reg_ghmx对应的医保病人类型
        /// </summary>
        long m_lngGetInternalflag(string p_strPatientID, string p_strHjalririaID, out string p_strInternalflag);

        /// <summary>
        /// Despite its m_str prefix this returns a long. The room name and the department name come
        /// back through two out strings, looked up by curSystemIp.
        /// </summary>
        long m_strGetRoomInfo(string curSystemIp, string p_strHjalririaID, out string m_strRoomName, out string DeptName);

        /// <summary>
        /// The parameter list matches m_mthFindCMedicineByID below up to blnShowLackMedicine, then
        /// adds a trailing MedType string. The out table dtRecord comes fifth, and strEmployID,
        /// internalflag and the drug-store arguments follow it.
        /// </summary>
        long m_mthFindWMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine, string MedType);

        /// <summary>
        /// This is the same list as m_mthFindWMedicineByID without MedType. CheckDrugStore and
        /// DrugStoreID are separate arguments, so the switch and the store ID are passed
        /// independently.
        /// </summary>
        long m_mthFindCMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine);

        /// <summary>
        /// m_mthFindTestChargeByID, m_mthFindExamineChargeByID and the first m_mthFindOPSChargeByID
        /// share one parameter list. A call written for one compiles unchanged against the others,
        /// so only the member name picks the lookup.
        /// </summary>
        long m_mthFindTestChargeByID(IPrincipal p_objPrincipal, string strType, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dt, string strEmployID, int internalflag);

        /// <summary>
        /// The parameter list and order are the same as m_mthFindTestChargeByID above.
        /// </summary>
        long m_mthFindExamineChargeByID(IPrincipal p_objPrincipal, string strType, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dt, string strEmployID, int internalflag);

        /// <summary>
        /// This overload is chosen when an IPrincipal comes first and strType, strEmployID and
        /// internalflag are all supplied.
        /// </summary>
        long m_mthFindOPSChargeByID(IPrincipal p_objPrincipal, string strType, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dt, string strEmployID, int internalflag);

        /// <summary>
        /// Without the principal, strEmployID moves ahead of the hjalriria ID and the out table. A
        /// call copied from the overload above needs its arguments reordered.
        /// </summary>
        long m_mthFindOPSChargeByID(string strType, string ID, string strPatientTypeID, string strEmployID, string p_strHjalririaID, out DataTable dt, int internalflag);

        /// <summary>
        /// This overload drops strType, strEmployID and internalflag. With the principal followed
        /// by three strings and then out dt, the compiler selects it.
        /// </summary>
        long m_mthFindOPSChargeByID(IPrincipal p_objPrincipal, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The list is the same as the charge lookups above, with one extra trailing int,
        /// ItemCateType.
        /// </summary>
        long m_mthFindOtherChargeByID(IPrincipal p_objPrincipal, string strType, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dt, string strEmployID, int internalflag, int ItemCateType);

        /// <summary>
        /// The lookup takes a single ID string, and the rows come back in the out table dt.
        /// </summary>
        long m_mthFindFrequency(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// Unlike m_mthFindUsage2 below, this takes an int scope between ID and the hjalriria ID.
        /// </summary>
        long m_mthFindUsage(IPrincipal p_objPrincipal, string ID, int scope, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// This is the same as m_mthFindUsage but without the scope argument.
        /// </summary>
        long m_mthFindUsage2(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The hjalriria string here is p_strHjalririaId, placed second, and the enmHjalriria value
        /// is passed after the out table.
        /// </summary>
        long m_mthFindMaxCaseHistory(IPrincipal p_objPrincipal, string p_strHjalririaId, string strPatientID, out DataTable dt, enmHjalriria p_enmHjalriria);

        /// <summary>
        /// idx is optional with a default of 0. C# writes that default into each calling site at
        /// compile time, so changing it here does not reach already compiled callers until they are
        /// rebuilt.
        /// </summary>
        long m_mthFindRecipeDetail1(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag, bool CheckDrugStore, int idx = 0);

        /// <summary>
        /// This is the same as m_mthFindRecipeDetail1 but has no idx parameter, so every argument
        /// must be given.
        /// </summary>
        long m_mthFindRecipeDetail2(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag, bool CheckDrugStore);

        /// <summary>
        /// Compared with m_mthFindRecipeDetail2 this drops CheckDrugStore. ID and the history flag
        /// still come before the hjalriria ID.
        /// </summary>
        long m_mthFindRecipeDetail3(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag);

        /// <summary>
        /// p_strHjalririaId and p_strHjalririaID are separate parameters whose names differ only in
        /// case. Both are strings, so arguments given in the wrong order compile without warning.
        /// </summary>
        long m_mthFindRecipeDetail3ByOrder(IPrincipal p_objPrincipal, string p_strHjalririaId, string RecID, string ID, string p_strHjalririaID, out DataTable dt, bool flag, bool p_blnHistory);

        /// <summary>
        /// The parameter list is identical to m_mthFindRecipeDetail3 and m_mthFindRecipeDetail5, so
        /// a call moved between them compiles unchanged.
        /// </summary>
        long m_mthFindRecipeDetail4(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag);

        /// <summary>
        /// The list is the same as m_mthFindRecipeDetail3ByOrder. Here p_blnHistory is last,
        /// whereas the variants without ByOrder take it third.
        /// </summary>
        long m_mthFindRecipeDetail4ByOrder(IPrincipal p_objPrincipal, string p_strHjalririaId, string RecID, string ID, string p_strHjalririaID, out DataTable dt, bool flag, bool p_blnHistory);

        /// <summary>
        /// This has the same list as m_mthFindRecipeDetail3 and m_mthFindRecipeDetail4.
        /// </summary>
        long m_mthFindRecipeDetail5(IPrincipal p_objPrincipal, string ID, bool p_blnHistory, string p_strHjalririaID, out DataTable dt, bool flag);

        /// <summary>
        /// This has the same list as the other ByOrder variants, with both hjalriria strings and
        /// RecID ahead of ID.
        /// </summary>
        long m_mthFindRecipeDetail5ByOrder(IPrincipal p_objPrincipal, string p_strHjalririaId, string RecID, string ID, string p_strHjalririaID, out DataTable dt, bool flag, bool p_blnHistory);

        /// <summary>
        /// Unlike Detail3 to Detail5, p_blnHistory moves here to the end, after flag, and ID is
        /// followed directly by the hjalriria ID.
        /// </summary>
        long m_mthFindRecipeDetail6(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag, bool p_blnHistory);

        /// <summary>
        /// This takes no IPrincipal. blnDoctorCreate and p_blnHistory are adjacent bools, so
        /// passing them in swapped order still compiles.
        /// </summary>
        long m_mthFindRecipeDetailOrder(string ID, bool blnDoctorCreate, bool p_blnHistory, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The flag comes back as a string through the out parameter, not as a bool.
        /// </summary>
        long m_mthFindRecipeFurtherDiagFlag(string ID, string p_strHjalririaID, out string p_strFurtherDiagFlag);

        /// <summary>
        /// 根据usageid查找收费项目信息
        /// </summary>
        long m_mthGetChargeItemByUsageID(IPrincipal p_objPrincipal, string strID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 根据usageid查找收费项目信息(不需要权限)
        /// </summary>
        long m_mthGetChargeItemByUsageID(string strID, string p_strPayTypeID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The result comes back as an int through p_intMZTimeFlag. The usage ID and the group item
        /// ID are adjacent strings.
        /// </summary>
        long m_lngGetUsaGroupItemMZTimesFlag(IPrincipal p_objPrincipal, string p_strUsageId, string p_strUsaGroupItemId, string p_strHjalririaID, out int p_intMZTimeFlag);

        /// <summary>
        /// flag is an int passed after the out table, and strType and strCreatID are adjacent
        /// strings ahead of it.
        /// </summary>
        long m_mthFindAccordRecipe(IPrincipal p_objPrincipal, string ID, string strType, string strCreatID, string p_strHjalririaID, out DataTable dt, int flag);

        /// <summary>
        /// 查询药物间禁忌
        /// </summary>
        long m_mthFindTabuByID(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// ID comes before the hjalriria ID here but after it in the next overload. Both are
        /// strings, so swapping them still compiles and silently queries with the wrong value.
        /// </summary>
        void m_mthGetMedicineInfo(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out string strText);

        /// <summary>
        /// Hjalriria ID is second and ID third, the reverse of the overload above. This overload
        /// also returns a remark.
        /// </summary>
        void m_mthGetMedicineInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, string ID, out string strText, out string strRemark);

        /// <summary>
        /// This takes two hjalriria parameters that differ only in case. p_strDateSpace and the
        /// enmHjalriria value follow the out table.
        /// </summary>
        long m_lngGetGeg(IPrincipal p_objPrincipal, string p_strHjalririaId, bool p_blnSortBySort, string strDoctor, string strDep, string p_strHjalririaID, out DataTable dt, string p_strDateSpace, enmHjalriria p_enmHjalriria);

        /// <summary>
        /// This takes both p_strHjalririaId and p_strHjalririaID. The begin and end dates are
        /// strings rather than DateTime values, so their text form is whatever the caller builds.
        /// </summary>
        long m_lngGetTakeGeg(IPrincipal p_objPrincipal, string p_strHjalririaId, string strDoctor, string strBeginDate, string strEndDate, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The result is returned directly as an int, with no status code and no out parameter.
        /// </summary>
        int m_mthGetPatientSeeDocTimes(string strPatientID, string p_strHjalririaID);

        /// <summary>
        /// The only input is the hjalriria ID, and the table comes back through out dt.
        /// </summary>
        long m_mthGetinjectInfo(string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 获取医嘱类别表
        /// </summary>
        long m_mthGetRecipeTypeInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsRecipeType_VO[] objRTVO, string strEx);

        /// <summary>
        /// 获取WAS_Cat表中不能显示的医嘱项目类别列表
        /// </summary>
        long m_mthGetUnDisplayCat(string p_strHjalririaID, out DataTable dt, string strID);

        /// <summary>
        /// 查询检查申请单类型
        /// </summary>
        long m_mthGetApplyTypeByID(string strItemID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The result is returned directly as a string, and the item ID and the hjalriria ID are
        /// the only inputs.
        /// </summary>
        string m_mthGetResourceIDByItemID(string strItemID, string p_strHjalririaID);

        /// <summary>
        /// Results come back as an array of clsICD10_VO rather than a DataTable.
        /// </summary>
        long m_mthIllnessInfo(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out clsICD10_VO[] objICD10);

        /// <summary>
        /// One ID fills three separate clsICD10_VO arrays, and the implementation must assign each
        /// of them before returning.
        /// </summary>
        long m_mthIllnessInfo3(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out clsICD10_VO[] objICD10_WM1, out clsICD10_VO[] objICD10_WM2, out clsICD10_VO[] objICD10_CM);

        /// <summary>
        /// strID and strType are adjacent strings ahead of the hjalriria ID, so their order is not
        /// checked by type.
        /// </summary>
        long m_lngGetLisSampletyType(IPrincipal p_objPrincipal, string strID, string strType, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// Here the out table comes first and the hjalriria ID last, the reverse of most members.
        /// </summary>
        long m_mthLoadCheckPart(out DataTable dt, string strID, string strEx, string p_strHjalririaID);

        /// <summary>
        /// This uses the same order as m_mthLoadCheckPart, so an argument list written for one fits
        /// the other.
        /// </summary>
        long m_mthLoadCheckPartOrder(out DataTable dt, string strID, string strEx, string p_strHjalririaID);


        /// <summary>
        /// 查询组合项目子项目
        /// </summary>
        long m_lngGetSubChargeItem(string p_strChargeItem, string p_strHjalririaID, out DataTable dtRecord);

        /// <summary>
        /// 判断是子项目还是组合项目
        /// </summary>
        bool m_blnIsSubChrgItem(string strSubChrgItem, string strChrgItem, string p_strHjalririaID);

        /// <summary>
        /// 查询处方ID根据病例ID
        /// </summary>
        long m_lngGetRecipeIDByCaseID(string strCaseID, string p_strHjalririaID, out DataTable dtRecord);

        /// <summary>
        /// 判断是否可开具类型的处方
        /// </summary>
        bool m_blnCheckRegiterType(string strRegTypeID, string p_strHjalririaID);

        /// <summary>
        /// 查找患者的过敏变态反应信息
        /// </summary>
        long m_lngGetAllergiclist(out DataTable dtRecord, string DoctorID, string Status, string p_strHjalririaID);

        /// <summary>
        /// 模糊查询区域部门
        /// </summary>
        long m_lngGetDeptAreaByLike(string p_strLike, out string[,] p_strDeptArr, string p_strDeptID, string p_strHjalririaID);

        /// <summary>
        /// 通过sql语句查找手术申请单检查申请单信息
        /// </summary>
        long m_lngGetopsreports(string SQLSelect, string p_strHjalririaID, out DataTable dtRecord);

        /// <summary>
        /// 判断是否是手术收费项目
        /// </summary>
        bool m_blnChkopsitem(string chrgitemcode, string p_strHjalririaID);

        /// <summary>
        /// 查询系统手术预约单信息根据or
        /// </summary>
        long m_lngGetApplyOPInfoByOrCondition(string p_strOr, string p_strHjalririaID, out DataTable dtRecord);

        /// <summary>
        /// 判断是否有相应的医保权限
        /// </summary>
        void m_mthGetmedpurview(string empid, string p_strHjalririaID, out string neurpur, out string drugpur, out string recpur);

        /// <summary>
        /// 判断是否是药品
        /// </summary>
        bool m_blnCheckmedicament(string chrgitemid, string p_strHjalririaID);

        /// <summary>
        /// 根据收费项目ID查药品属性
        /// </summary>
        long m_lngGetmedproperty(string chrgitemid, string p_strHjalririaID, out DataTable dtRecord);

        /// <summary>
        /// Flag is an int between the doctor ID and the hjalriria ID, and the result is returned
        /// directly as a string.
        /// </summary>
        string m_strGetRecipeType(string PatientID, string DoctorID, int Flag, string p_strHjalririaID);

        /// <summary>
        /// System.Data.DataTable is spelled out in full here, but it is the same type as the
        /// DataTable used elsewhere through the using directive.
        /// </summary>
        long m_lngGetLisItemClinicMeaning(string ItemID, string p_strHjalririaID, out System.Data.DataTable dt);

        /// <summary>
        /// strHosID and p_strHjalririaID are separate parameters, and the out table sits in the
        /// middle of the list.
        /// </summary>
        long m_lngFindRecipeOrderByID(string ID, string QueryColname, ArrayList OrderCatArr, out System.Data.DataTable dt, bool UseAliasTable, string strHosID, string p_strHjalririaID, int Type);

        /// <summary>
        /// This short overload takes only the ID, the hjalriria ID and the out table.
        /// </summary>
        long m_lngFindRecipeOrderByID(string ID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// OrderID and PayTypeID are both strings placed before the hjalriria ID, so swapping them
        /// still compiles.
        /// </summary>
        long m_lngGetChargeItemByOrderID(string OrderID, string PayTypeID, string p_strHjalririaID, out System.Data.DataTable dt);

        /// <summary>
        /// InvoCatArr is an untyped ArrayList, so its element type is not checked at compile time.
        /// SysType and ItemNums are ints.
        /// </summary>
        bool m_blnCheckOrderDiscount(string OrderID, ArrayList InvoCatArr, int SysType, int ItemNums, string p_strHjalririaID);

        /// <summary>
        /// p_intType is an int ahead of the hjalriria ID, and the rows come back in out dt.
        /// </summary>
        long m_lngFindAccordRecipe(string CreateEmpID, int p_intType, string p_strHjalririaID, out System.Data.DataTable dt);

        /// <summary>
        /// UseAliasTable sits between the search values and the hjalriria ID, and the out table is
        /// last.
        /// </summary>
        long m_lngFindChargeItem(string QueryColname, string FindStr, int Type, bool UseAliasTable, string p_strHjalririaID, out System.Data.DataTable dt);

        /// <summary>
        /// strHosID and p_strHjalririaID both follow the out table.
        /// </summary>
        long m_lngGetAccordRecipe(string RecipeID, int ClassID, out System.Data.DataTable dt, bool CheckDrugStore, string MedStoreID, string strHosID, string p_strHjalririaID);

        /// <summary>
        /// The item ID and the pharmacy ID are separate strings ahead of the hjalriria ID.
        /// </summary>
        long m_lngGetMedCodeInfo(string p_strItemId, string p_strPharmacyId, string p_strHjalririaID, out System.Data.DataTable dt);

        /// <summary>
        /// This is like m_lngGetAccordRecipe but with a second store ID, MedStoreID2, placed just
        /// before strHosID.
        /// </summary>
        long m_lngGetAccordRecipe_gxgy(string RecipeID, int ClassID, out System.Data.DataTable dt, bool CheckDrugStore, string MedStoreID, string MedStoreID2, string strHosID, string p_strHjalririaID);

        /// <summary>
        /// The only input is p_strHjalririaId, spelled with a lowercase d, and the rows come back
        /// in out dt.
        /// </summary>
        long m_lngGetMedStore(string p_strHjalririaId, out System.Data.DataTable dt);

        /// <summary>
        /// The only input is the hjalriria ID.
        /// </summary>
        long m_lngGetChargeCatExecDept(string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The only input is the hjalriria ID, and the rows come back in out dt.
        /// </summary>
        long m_lngGetUsageByCat(string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The only input is the hjalriria ID, and the out table here is named p_dtResult.
        /// </summary>
        long m_lngGetUsageByMedPrepType(string p_strHjalririaID, out DataTable p_dtResult);

        /// <summary>
        /// The lookup is by ItemID, and the rows come back in out dt.
        /// </summary>
        long m_lngGetMultiUnitDrugInfo(string ItemID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// The lookup is by the employee ID string, and the rows come back in p_dtRecord.
        /// </summary>
        long m_lngGetRoleGradeMedicineInfo(string p_strEmpID, string p_strHjalririaID, out DataTable p_dtRecord);

        /// <summary>
        /// Three values come back through out parameters: a bool, a grade name and a doctor rank.
        /// The rank name and the item ID are the inputs.
        /// </summary>
        long m_lngGetUseMedGrade(string p_strRankName, string p_strItemId, string p_strHjalririaID, out bool p_blnRet, out string p_strGradeName, out string p_strDoctRank);

        /// <summary>
        /// strIpUnit is ref, so the caller must assign it before the call, and the method may
        /// replace that value.
        /// </summary>
        long m_lngGetIPUnitByItemID(string strItemID, string p_strHjalririaID, ref string strIpUnit);

        /// <summary>
        /// strMedStdID is ref, so if the method does not assign it, the caller keeps its own
        /// starting value.
        /// </summary>
        long m_lngGetMedStdIDbyItemID(string strItemID, string p_strHjalririaID, ref string strMedStdID);

        /// <summary>
        /// The out department ID comes before the hjalriria ID, which is an input. Only the
        /// department name follows it.
        /// </summary>
        long m_lngGetCurrDoctPlanInfo(string p_strDoctID, out string p_strDeptID, string p_strHjalririaID, out string p_strDeptName);

        /// <summary>
        /// This takes both hjalriria parameters. p_intWeekDay is an int, not a date.
        /// </summary>
        long m_lngGetTransMedStore(string p_strHjalririaId, int p_intWeekDay, string p_strHjalririaID, out DataTable p_dtResult);

        /// <summary>
        /// For one p_strEmpId, three out strings come back: the host IP, the room ID and the room
        /// name.
        /// </summary>
        long m_lngGetHostIpByEmpId(string p_strEmpId, string p_strHjalririaID, out string p_strHostIp, out string p_strRoomId, out string p_strRoomName);

        /// <summary>
        /// For one register ID, the called doctor ID, the doctor name and the patient ID come back
        /// through three out strings.
        /// </summary>
        long m_lngGetCalledDocIdByRegId(string p_strRegisterId, string p_strHjalririaID, out string p_strCalledDocId, out string p_strCalledDocName, out string p_strPatientId);

        /// <summary>
        /// p_blnEqual is ref, not out, so the caller must initialize it. After the call it holds
        /// whatever value the method leaves there.
        /// </summary>
        long m_lngGetMedDeductItemNums(string p_strRecipeID, string p_strHjalririaID, ref bool p_blnEqual);

        /// <summary>
        /// This takes two hjalriria parameters that differ only in case. p_blnStatus is ref, so it
        /// must be assigned before the call.
        /// </summary>
        long m_lngCheckGreenRecipe(string p_strHjalririaId, string p_strRecipeID, string p_strHjalririaID, ref bool p_blnStatus);

        /// <summary>
        /// The total comes back as a decimal through an out parameter. The lookup takes both the
        /// register ID and the patient ID.
        /// </summary>
        long m_lngGetRegMedTotalFee(string p_strRegisterId, string p_strPatientId, string p_strHjalririaID, out decimal p_decMedTotalFee);

        /// <summary>
        /// A List&lt;string&gt; comes back through out, and the hjalriria ID is the only input.
        /// </summary>
        long m_lngGetYBPatientType(string p_strHjalririaID, out List<string> p_lstResult);

        /// <summary>
        /// The result comes back as an int in p_intResult, not as a bool.
        /// </summary>
        long m_lngCheckYBMultiRecipe(string p_strPatientID, string p_strHjalririaID, out int p_intResult);

        /// <summary>
        /// typeid is the only key, and the rows come back in p_dtResult.
        /// </summary>
        long m_lngGetPayTypeID(string typeid, string p_strHjalririaID, out DataTable p_dtResult);


        /// <summary>
        /// The answer is returned directly as a bool, with no status code.
        /// </summary>
        bool m_blnCheckRecipeChrg(string strRecID, string p_strHjalririaID);



    }
}
