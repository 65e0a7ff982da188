/*
 * Declares four service interfaces for a pharmacy back end. Each is tagged with an attribute that
 * pairs it with the assembly file "Ipd.Pharmacy.Svc.dll" and the full name of a class. The members
 * cover dispensing queries, dispensing and billing writes, bottle marks, returns with area
 * messages, and area completion. Most members take an IPrincipal first and a hjalriria id string
 * last, return a long, and hand results back through out or ref parameters as DataTables, value
 * objects, lists or dictionaries. The request id that m_lngInsertPutMedReq returns is the kind of
 * key that m_lngUpdatePutMedReq, m_lngUpdatePrintTimes and m_lngGetPrintTimes take.
 */
using System;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
	/// <summary>
	/// Pairs Inf_clsTalleRioedStoreManageSupportedSvc with the class named in the second string,
	/// inside the assembly named by the first. Both are plain string literals, so the compiler does
	/// not check that a renamed class or file still matches them.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Svc.dll", "jalmeDor.Ipd.Pharmacy.Svc.clsTalleRioedStoreManageSupportedSvc")]
    public interface Inf_clsTalleRioedStoreManageSupportedSvc
    {
        /// <summary>
        /// The two m_lngGetPatientOrderByRegisterid overloads differ only by the begin/end DateTime
        /// pair. Dropping the two dates from a call binds it to the other overload, so check which
        /// one a call site reaches when editing its arguments.
        /// </summary>
        long m_lngGetPatientOrderByRegisterid(System.Security.Principal.IPrincipal p_objPrincipal, string m_strRegisterid, string m_strNurseUnitid, DateTime m_datBeginTime, DateTime m_datEndTime, out System.Data.DataTable m_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Same inputs as the overload above, without the time window. Because the DataTable is an
        /// out parameter, the callee must assign it before a normal return, and whatever table the
        /// caller's variable held is replaced.
        /// </summary>
        long m_lngGetPatientOrderByRegisterid(System.Security.Principal.IPrincipal p_objPrincipal, string m_strRegisterid, string m_strNurseUnitid, out System.Data.DataTable m_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Takes only a nurse unit id, while the overload below puts a register id in front of it.
        /// Both are strings, so adding or removing the first argument silently switches overloads
        /// instead of failing to compile.
        /// </summary>
        long m_lngGetPatientOrderByNurseUnitid(System.Security.Principal.IPrincipal p_objPrincipal, string m_strNurseUnitid, out System.Data.DataTable m_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Register id comes before nurse unit id, the same order used by the
        /// m_lngGetPatientOrderByRegisterid overloads. Keep that order when passing the same pair
        /// of values to either method.
        /// </summary>
        long m_lngGetPatientOrderByNurseUnitid(System.Security.Principal.IPrincipal p_objPrincipal, string m_registerid, string m_strNurseUnitid, out System.Data.DataTable m_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Returns bool rather than a long status code, and reports a count through out int
        /// m_intRefundCount. The sequence number and the refund put id are two adjacent strings, so
        /// swapping them compiles.
        /// </summary>
        bool m_lngGetReturnPutMedInfomation(System.Security.Principal.IPrincipal p_objPrincipal, out int m_intRefundCount, string m_strSequenceno, string p_strRefundPutID, string p_strHjalririaID);
        /// <summary>
        /// This method and the two below share one shape: a register id in and a bool out. The
        /// answer is the return value itself, and the signature gives no separate status code to
        /// set a failed lookup apart from false.
        /// </summary>
        bool m_lngJudgePatientWhetherCheckOut(System.Security.Principal.IPrincipal p_objPrincipal, string m_strRegisterid, string p_strHjalririaID);
        /// <summary>
        /// Has the same signature as the ForReturn variant below, so only the name decides which
        /// check runs. The compiler cannot catch a mix-up between the two.
        /// </summary>
        bool m_lngJudgePatientWhetherOutHjalriria(System.Security.Principal.IPrincipal p_objPrincipal, string m_strRegisterid, string p_strHjalririaID);
        /// <summary>
        /// Takes the same register id and returns bool like the two methods above.
        /// </summary>
        bool m_lngJudgePatientWhetherOutHjalririaForReturn(System.Security.Principal.IPrincipal p_objPrincipal, string m_strRegisterid, string p_strHjalririaID);
        /// <summary>
        /// Takes no filter other than the trailing hjalriria id, and the rows come back in the out
        /// DataTable m_dtReuslt.
        /// </summary>
        long m_lngGetDeptInfomation(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// Has the same parameter shape as m_lngGetNurserUnitInfomationForOneEmp below: an employee
        /// id string in and a DataTable out. Only the method name separates the two.
        /// </summary>
        long m_lngGetNurserUnitInfomation(System.Security.Principal.IPrincipal p_objPrincipal, string m_strEmpid, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// Same shape as the method above; choose by name.
        /// </summary>
        long m_lngGetNurserUnitInfomationForOneEmp(System.Security.Principal.IPrincipal p_objPrincipal, string m_strEmpid, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// Filters by med store id, medicine type and a begin/end window. The ByNurserUnit variants
        /// below add a nurse unit id in front and a med store type string after the window.
        /// </summary>
        long m_lngGetUnputmedDetailByDate(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedStoreid, string m_strMedicineType, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// Takes six inputs in a fixed order: nurse unit, med store, medicine type, begin, end and
        /// med store type. Five of them are strings in two runs, so a misplaced string argument
        /// compiles.
        /// </summary>
        long m_lngGetUnputmedDetailByNurserUnit(System.Security.Principal.IPrincipal p_objPrincipal, string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strMedStoreType, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// The signature is identical to the method above. Calling one name in place of the other
        /// changes which query runs without any compile error.
        /// </summary>
        long m_lngGet3YUnputmedDetailByNurserUnit(System.Security.Principal.IPrincipal p_objPrincipal, string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strMedStoreType, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        // 根据执行时间查找医嘱 
        long m_lngGetUnputmedDetailByNurserUnitByOrderExecu(System.Security.Principal.IPrincipal p_objPrincipal, string m_strNurserUnitid, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// Extends the ByNurserUnit shape with a patient id string, placed after the med store type
        /// and before the out table.
        /// </summary>
        long m_lngGetUnputmedDetailByNurserUnitHisInfoPost(System.Security.Principal.IPrincipal p_objPrincipal, string m_strNurserUnitid, string m_strMedStoreid, string m_strMedicineType, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strMedStoreType, string m_strPaientID, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// Returns a single clsMedStore_VO through out rather than a table. m_lngQueryMedStoreById
        /// in this interface has the same parameter shape.
        /// </summary>
        long GetMedStoreInfById(System.Security.Principal.IPrincipal p_objPrincipal, string medStoreId, out jalmeDor.Med.ValueObject.clsMedStore_VO medStoreVo, string p_strHjalririaID);
        //发药主界面
        bool m_lngJudgeHasEnoughStorage(System.Security.Principal.IPrincipal p_objPrincipal, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, string p_strHjalririaID);
        /// <summary>
        /// The group value object is passed by ref, as in m_lngJudgeHasEnoughStorage above. The
        /// caller must pass an assigned variable, and the callee may reassign it, so read the group
        /// back after the call.
        /// </summary>
        long m_lngGetBottleMarkGroupid(System.Security.Principal.IPrincipal p_objPrincipal, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, string p_strHjalririaID);
        /// <summary>
        /// Turns a List&lt;string&gt; of put detail ids into a List&lt;string&gt; of bottle mark
        /// ids. The signature alone does not tie an output position to an input position.
        /// </summary>
        long m_lngGetBottleMarkIDByPutdetialID(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> m_glstPutDeialID, out System.Collections.Generic.List<string> p_glstBottleMarkID, string p_strHjalririaID);
        /// <summary>
        /// Returns one bool for the whole list of put detail ids. m_lngJudgeHasPutByidAtThisTime
        /// takes the same list plus a put request id string.
        /// </summary>
        bool m_lngJudgeHasPutByid(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> objPutMedDetailIdList, string p_strHjalririaID);
        /// <summary>
        /// Here the begin/end times come before the med store id, while the Unputmed queries take
        /// the store id first. The types differ, so reordering them fails to compile instead of
        /// binding wrongly.
        /// </summary>
        long m_lngGetCurrentDatePutMedReq(System.Security.Principal.IPrincipal p_objPrincipal, DateTime dtmBeginTime, DateTime dtmEndTime, string m_strMedStoreid, out System.Data.DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// The med store id and the put med freid are adjacent strings, so swapping them compiles.
        /// </summary>
        long m_lngGetPutedmedDetailByPutMedFreid(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedStoreid, string m_strPutMedFreid, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// This is the fullest of the three m_lngGetReturnMedAndPutedMedInfoByConditions variants
        /// in this interface. After the out table it still takes bool p_blnStats, string
        /// p_strContent and int p_intIndex, then the hjalriria id, so inputs follow an output in
        /// the list.
        /// </summary>
        long m_lngGetReturnMedAndPutedMedInfoByConditions(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out System.Data.DataTable m_dtReuslt, bool p_blnStats, string p_strContent, int p_intIndex, string p_strHjalririaID);
        /// <summary>
        /// This BYOPMedDept form and the one below share exactly this signature. It is the full
        /// method's list without the stats flag, content string and index.
        /// </summary>
        long m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// The signature is identical to the method above; only the trailing 2 in the name tells
        /// them apart.
        /// </summary>
        long m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept2(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNO, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// Returns bool and carries two ref arguments: the group value object and the Hashtable
        /// p_hstPay. A Hashtable is untyped, so the signature does not fix its key and value types,
        /// and the compiler does not check them.
        /// </summary>
        bool m_lngGetAvailableMoney(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo objPutMedicineGroupVo, ref System.Collections.Hashtable p_hstPay, string p_strHjalririaID);
        /// <summary>
        /// Works from a register id and a related register id instead of a group object, and
        /// returns two out doubles: available money, then overdraft amount. Both are doubles, so
        /// swapping them at a call site compiles. m_lngGetPatientInfo takes the same inputs.
        /// </summary>
        bool m_blnGetAvailableMoney(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string m_strRelateRegisterID, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, out double p_dblAvailableMoney, out double p_dblOverDraftMny, string p_strHjalririaID);
        /// <summary>
        /// Has the same parameter shape as m_lngGetAvailableMoney above; the Hashtable here is
        /// named p_hstPrePay.
        /// </summary>
        bool m_lngGetAvailableMoneyPreTestDelete(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo objPutMedicineGroupVo, ref System.Collections.Hashtable p_hstPrePay, string p_strHjalririaID);
        /// <summary>
        /// Takes one bottle mark object by ref and also returns a list of them through out. The ref
        /// object must be assigned before the call, while the callee must assign the list before it
        /// returns normally.
        /// </summary>
        long m_lngGetBottleMarkListByPutMedicineDetailid(
                        System.Security.Principal.IPrincipal p_objPrincipal,
                        string m_strExamName,
                        string m_strPutMedicineDetailid,
                        ref jalmeDor.Med.ValueObject.clsBottleMarkVo m_objBottleMarkVoRef,
                        out System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsBottleMarkVo> m_objBottleMarkList
                        , string p_strHjalririaID);

        /// <summary>
        /// Works from the bottle mark object passed by ref and returns a bool with no further out
        /// values.
        /// </summary>
        bool m_blnJudgeHasSavedBottleMarkVoByPutMedDetailId(System.Security.Principal.IPrincipal p_objPrincipal, ref jalmeDor.Med.ValueObject.clsBottleMarkVo m_objBottleMarkVo, string p_strHjalririaID);

        /// <summary>
        /// Besides the bool result, reports two more bool flags through out, m_blnModifyLotNo and
        /// then m_blnHasDetail. Their positions can be swapped at a call site without a compile
        /// error.
        /// </summary>
        bool m_blnJudgeHasSavedBottleMarkVo(System.Security.Principal.IPrincipal p_objPrincipal, out bool m_blnModifyLotNo, out bool m_blnHasDetail, ref jalmeDor.Med.ValueObject.clsBottleMarkVo m_objBottleMarkVo, string p_strHjalririaID);

        /// <summary>
        /// Takes the bottle mark object by value, unlike the two methods above, so the callee
        /// cannot reassign the caller's variable.
        /// </summary>
        bool m_blnJudgeHasSavedBottleMarkDetailVo(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.Med.ValueObject.clsBottleMarkVo m_objBottleMarkVo, string p_strHjalririaID);

        /// <summary>
        /// This method and m_lngGetReturnBottleMarkListByConditions below have identical
        /// signatures, down to the List&lt;clsReturnMedicineBottleMarkVo&gt; they fill. Only
        /// Returned versus Return in the name tells them apart.
        /// </summary>
        long m_lngGetReturnedBottleMarkListByConditions(
                        System.Security.Principal.IPrincipal p_objPrincipal,
                        string m_strMedStoreid,
                        DateTime m_dtmBeginTime,
                        DateTime m_dtmEndTime,
                        int m_intQueryType,
                        string m_strQueryContent
                        , out System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsReturnMedicineBottleMarkVo> m_objBottleMarkList
                        , string p_strHjalririaID);

        /// <summary>
        /// Same inputs and output type as the method above under a different name; check the name
        /// when choosing between the two.
        /// </summary>
        long m_lngGetReturnBottleMarkListByConditions(
                        System.Security.Principal.IPrincipal p_objPrincipal,
                        string m_strMedStoreid,
                        DateTime m_dtmBeginTime,
                        DateTime m_dtmEndTime,
                        int m_intQueryType,
                        string m_strQueryContent,
                        out System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsReturnMedicineBottleMarkVo> m_objReturnBottleMarkVoList
                        , string p_strHjalririaID);

        /// <summary>
        /// Takes a text argument, m_strSQLContent, alongside p_lstParamValue, a List&lt;string&gt;.
        /// The signature gives no way to check that the number of values matches the text, so
        /// change the two together.
        /// </summary>
        long m_lngGetPutedBottleMarkListByConditions(System.Security.Principal.IPrincipal p_objPrincipal, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, string m_strSQLContent, System.Collections.Generic.List<string> p_lstParamValue, out System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsBottleMarkVo> m_objBottleMarkList, string p_strHjalririaID);

        /// <summary>
        /// Takes no filter arguments and returns the usage types as an out DataTable.
        /// </summary>
        long m_lngGetUsageTypeInfo(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Returns the name first and then the id. m_lngJudgeEmpByEmpNo takes the same employee
        /// number but returns the id first and then the name. All four outs are strings, so
        /// confusing the two orders compiles.
        /// </summary>
        long m_lngGetEmpInfo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strEmpNO, out string m_strName, out string m_strEmpId, string p_strHjalririaID);

        //查询库房类型
        long m_lngGetExptypeAndVendor(System.Security.Principal.IPrincipal p_objPrincipal, bool p_blnForDrugStore, out System.Data.DataTable dtExp, out System.Data.DataTable dtVendor, out System.Data.DataTable dtMedType, string p_strHjalririaID);
        /// <summary>
        /// Both this method and m_lngGetMedType take one bool, p_blnIsStore.
        /// m_lngGetExptypeAndVendor instead takes p_blnForDrugStore and returns three tables in one
        /// call.
        /// </summary>
        long m_lngGetMedStroge(System.Security.Principal.IPrincipal p_objPrincipal, bool p_blnIsStore, out System.Data.DataTable dtExp, string p_strHjalririaID);
        /// <summary>
        /// Returns the medicine type table on its own; m_lngGetExptypeAndVendor also returns a
        /// dtMedType alongside two other tables.
        /// </summary>
        long m_lngGetMedType(System.Security.Principal.IPrincipal p_objPrincipal, bool p_blnIsStore, out System.Data.DataTable dtMedType, string p_strHjalririaID);

        // 用于同时发药和退药后判断所选中的药是否都已被发出。
        bool m_lngJudgeHasPutByidAtThisTime(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> objPutMedDetailIdList, string p_strPutReqid, string p_strHjalririaID);

        /// <summary>
        /// Takes a single register id and returns a bool. m_lngOverDraftLimitEnt below takes a list
        /// of register ids and returns a Dictionary&lt;string, bool&gt;. The two names differ by
        /// End versus Ent.
        /// </summary>
        bool m_blnOveDraftLimitEnd(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);

        /// <summary>
        /// Results come back in a Dictionary, which holds each key once, so it can have fewer
        /// entries than the input list has items.
        /// </summary>
        long m_lngOverDraftLimitEnt(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> p_glstRegisterID ,out System.Collections.Generic.Dictionary<string ,bool> p_gdicDraft,string p_strHjalririaID);

        /// <summary>
        /// The two lngGetPatientPayType overloads differ only by the first input. A single register
        /// id string yields one out string, and a List&lt;string&gt; yields a string-to-string
        /// Dictionary.
        /// </summary>
        long lngGetPatientPayType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegID, out string p_strPayTypeID, string p_strHjalririaID);

        /// <summary>
        /// m_lngGetPayType in this interface gives a pay type as its return value, a string, rather
        /// than as a long status plus an out value.
        /// </summary>
        long lngGetPatientPayType(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> p_glstRegisterID, out System.Collections.Generic.Dictionary<string, string> p_gdicPatientPayType, string p_strHjalririaID);

        /// <summary>
        /// 获取瓶签信息
        /// </summary>
        long m_lngGetBottleMarkListByGroupid(System.Security.Principal.IPrincipal p_objPrincipal, string m_strGroupid, int p_intMedDetailCount, out System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsBottleMarkVo> m_objBottleMarkList, string p_strHjalririaID);


        /// <summary>
        /// The list is passed by ref, so the caller's list variable must be assigned, and the
        /// callee may replace it with a different list.
        /// </summary>
        long m_lngGetGrossByReturnMed(System.Security.Principal.IPrincipal p_objPrincipal, ref System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsPutMedicineDetailVo> p_glstPutMedDetailVO, string p_strHjalririaID);


        /// <summary>
        /// This is the single-detail overload of the method above. Which one binds depends only on
        /// whether a List or a single clsPutMedicineDetailVo is passed.
        /// </summary>
        long m_lngGetGrossByReturnMed(System.Security.Principal.IPrincipal p_objPrincipal, ref jalmeDor.Med.ValueObject.clsPutMedicineDetailVo p_objPutMedDetailVO, string p_strHjalririaID);

        /// <summary>
        /// Takes a List&lt;string&gt; of put detail ids and returns a string-to-string Dictionary
        /// in p_gdicPatientInfo.
        /// </summary>
        long m_lngCheckPutDetailStatus(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> p_glstPutDetailID, out System.Collections.Generic.Dictionary<string, string> p_gdicPatientInfo, string p_strHjalririaID);

        /// <summary>
        /// Has three outs in order: int p_intPStatus, then the two doubles for available money and
        /// overdraft amount. The doubles are in the same order as in m_blnGetAvailableMoney.
        /// </summary>
        long m_lngGetPatientInfo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strRegisterID, string m_strRelateRegisterID, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, out int p_intPStatus, out double p_dblAvailableMoney, out double p_dblOverDraftMny, string p_strHjalririaID);

        /// <summary>
        /// 根据给药流水ID获取药品的单价
        /// </summary>
        long m_lngGetGrossBySeriesIDs(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> m_glstSeriesID, out System.Collections.Generic.Dictionary<string, double> p_gdicGross, string p_strHjalririaID);


        /// <summary>
        /// 查询皮试信息
        /// </summary>
        long m_lngQueryDaMessage(System.Security.Principal.IPrincipal p_objPrincipal, DateTime dtBeginTimes, DateTime dtEndTimes, string strDiseaceArea, string m_strMedStoreId, out System.Data.DataTable dtValue, string p_strHjalririaID);


        /// <summary>
        /// 根据药剂科室ID获取药剂科室信息
        /// </summary>
        long m_lngQueryMedStoreById(System.Security.Principal.IPrincipal p_objPrincipal, string strMedStoreId, out jalmeDor.Med.ValueObject.clsMedStore_VO MedStoreVo, string p_strHjalririaID);

        /// <summary>
        /// 查询药剂库
        /// </summary>
        long m_lngQueryDrugStore(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> p_lstDstore, out System.Data.DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 查询退药信息
        /// </summary>
        long m_lngQueryMedicineRetrun(System.Security.Principal.IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, string p_strEmpId, string p_strUnitContent, int p_intType, string p_strDrugStore, int p_intDrugStore, out System.Data.DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// 根据科室Id获取药剂科室Id
        /// </summary>
        long m_lngGetStoreId(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDeptId, out string[] p_strStoreIdArr, string p_strHjalririaID);

        // 判断该明细中是否有停止医嘱的，如果有则返回为true
        bool m_lngJudgeIsPause(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> objPutMedDetailIdList, string p_strHjalririaID);

        /// <summary>
        /// 查询病区，病人信息
        /// </summary>
        long m_lngGetNurseUnitAndPatientInfo(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtUnit, out jalmeDor.Med.ValueObject.clsPatientNurseAndPutMedInfoVO[] p_objPatientArr, string p_strHjalririaID);

        /// <summary>
        /// 根据住院登记号获取医嘱信息
        /// </summary>
        long GetOrderByRegisterId(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterId, out jalmeDor.Ipd.ValueObject.clsBIHOrder[] arrOrder, string p_strHjalririaID);

        /// <summary>
        /// Takes no principal. It turns a caller-supplied DataTable into clsBIHOrder[], the same
        /// array type that GetOrderByRegisterId returns.
        /// </summary>
        long m_lngGetOrderArrFromDataTableNew2(System.Data.DataTable objDT, out jalmeDor.Ipd.ValueObject.clsBIHOrder[] arrOrder, string p_strHjalririaID);


        /// <summary>
        /// Keyed by a single order id string and returns the dispensing rows as an out DataTable.
        /// </summary>
        long m_lngGetPutMedInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderId, out System.Data.DataTable p_dtbPutMedInfo, string p_strHjalririaID);

        /// <summary>
        /// Looks up by medicine id and returns one print name string through out.
        /// </summary>
        long m_lngGetMedPrintName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strMedicineID, out string p_strPrintName, string p_strHjalririaID);

        /// <summary>
        /// Has three string outs in a fixed order: execute type, usage print name, then medicine
        /// print name. The put med detail id and the medicine id that come in are both strings as
        /// well, so any reordering compiles.
        /// </summary>
        long m_lngGetMedandUsePrintName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strPutmeddetailId, string p_strMedicineID, out string p_strExecuteType,
            out string p_strUsagePrintName, out string p_strMedPrintName, string p_strHjalririaID);

        // 为统计报表查询增加付费类型。付费类型与药品无关，所以放在这里。
        /// <summary>
        /// 得到病人的付费类型
        /// </summary>
        string m_lngGetPayType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRigisterID, string p_strHjalririaID);

        /// <summary>
        /// 根据医嘱执行组ID获取前台显示的药品给药频次
        /// </summary>
        long m_lngGetFrequency(System.Security.Principal.IPrincipal p_objPrincipal, out System.Collections.Generic.Dictionary<string, string> m_gdicFrequency, string p_strHjalririaID);

        /// <summary>
        /// 获取毒麻药管理相关信息
        /// </summary>
        long m_lngGetByjInfo(
                System.Security.Principal.IPrincipal p_objPrincipal, //登录者
                                                    string p_strOrderID, //医嘱ID
                                                    string p_strRecipeNO2, //处方单号
                                                    string p_strMedid, //药品ID
                                                    string p_strExecTime, //执行时间
                                                    string p_strDrugstoreID, //药剂科室ID
                                                    string p_strPutid, //发药ID
                                                    int p_intBuciIndex, //发药明细中补次 
                                                    out System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsBYJ_OrderRecordsInfo> p_objByjVOArr, //查询结果
                                                    string p_strHjalririaID //医院ID
                                                );

        /// <summary>
        /// 判断该药品是否有库存
        /// </summary>
        long m_blnQueryStorage(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.Med.ValueObject.clsPutMedicineDetailVo clsPutMedicineDetailVo, string m_strMedStoreid, out bool blnResult, string p_strHjalririaID);

        /// <summary>
        /// 通过职员号获得职员Id和姓名
        /// </summary>
        long m_lngJudgeEmpByEmpNo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strEmpNO, out string m_strEMPID, out string m_strEMPName, string p_strHjalririaID);

        /// <summary>
        /// 通过频次名称获得相应的信息
        /// </summary>
        long m_lngGetFreqDetailByFreqName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFreqName, out string p_strTimes, out string p_strDays, out string p_strExecWeekday, string p_strHjalririaID);

        /// <summary>
        /// Takes only a begin/end window and returns a DataTable. m_lngProblemsDoctor on
        /// Inf_clsTalleRioedStoreManageSvc takes a put med detail id, a message, and a pharmacist
        /// id and name.
        /// </summary>
        long m_lngGetProblemsDoctor(System.Security.Principal.IPrincipal p_objPrincipal, DateTime m_dtmBeginTime, DateTime m_dtmEndTime, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// 通过医嘱Id获取停止医嘱的医嘱的相关信息
        /// </summary>
        long m_lngGetIsStopOrder(System.Collections.Generic.List<string> lstOrderId, string strHjalririaId, out System.Data.DataTable dtStopOrderInfo);

        /// <summary>
        /// 查询药剂科相关信息
        /// </summary>
        long m_lngMedStoreInfo(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable objDT, string p_strHjalririaID);

	}

	/// <summary>
	/// Pairs Inf_clsTalleRioedStoreManageSvc with clsTalleRioedStoreManageSvc in the same assembly
	/// file as the interface above. Many of its member names start with Add, Insert, Update,
	/// Modify, Save or Do.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Svc.dll", "jalmeDor.Ipd.Pharmacy.Svc.clsTalleRioedStoreManageSvc")]
    public interface Inf_clsTalleRioedStoreManageSvc
    {
        /// <summary>
        /// 获取重打的信息
        /// </summary>
        long m_lngGetDeleteBottleMarkInfomation(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, string p_strHjalririaID);

        /// <summary>
        /// 取得清单打印的信息
        /// </summary>
        long m_lngGetBottleMarkInfomation(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, string p_strHjalririaID);

        #region 药房二期发药相关

        /// <summary>
        /// 进行预计算费用、执行库存修改和打印瓶签卡的操作
        /// </summary>
        long m_lngPreTestFeeAndStorageByGroup(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOperatorid,
            string m_strFeeActiveType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, ref System.Collections.Hashtable p_hstPay, string p_strHjalririaID);

        /// <summary>
        /// 药剂窗口门表准备计算金额
        /// </summary>
        long m_lngPreCalculateFeeByGroup(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOperatorid, string m_strFeeActiveType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, ref System.Collections.Hashtable p_hstPay, string p_strHjalririaID);

        /// <summary>
        /// m_lngPreTestFeeAndStorageByGroup, m_lngPreCalculateFeeByGroup and this method share one
        /// parameter list: six strings, then the ref group object and the ref Hashtable. With six
        /// strings in a row, a misplaced argument compiles. m_lngDoPutMedicineByDetailid inserts
        /// m_strMedStoreType between the fourth and fifth of those strings and adds int
        /// p_intChangeSeriesID.
        /// </summary>
        long m_lngGetAvailableMoneyPreTest(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOperatorid, string m_strFeeActiveType, string m_strControlPatientCharge, string m_strNotControlFeePaytypeid, string m_strOverDraftMode, string m_strControlExpenseInvoiceid, ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, ref System.Collections.Hashtable p_hstPrePay, string p_strHjalririaID);

        #endregion

        /// <summary>
        /// 根据发药明细ID发药
        /// </summary>
        /// <param name="p_intChangeSeriesID">是否需要执行医嘱（1：需要，0：不需要）</param>
        long m_lngDoPutMedicineByDetailid(
            System.Security.Principal.IPrincipal p_objPrincipal,
            string m_strOperatorid,
            string m_strFeeActiveType,
            string m_strControlPatientCharge,
            string m_strNotControlFeePaytypeid,
            string m_strMedStoreType,
            string m_strOverDraftMode,
            string m_strControlExpenseInvoiceid,
            ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo,
            ref System.Collections.Hashtable p_hstPay,
            int p_intChangeSeriesID,
            string p_strHjalririaID);

        // 保存毒麻药医嘱记录信息
        long m_lngAddByjInfo(
                System.Security.Principal.IPrincipal p_objPrincipal, //登录者
                System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsBYJ_OrderRecordsInfo> objByjVOArr, //毒麻药医嘱记
                string p_strHjalririaID //医院ID
            );

        /// <summary>
        /// Returns the new request id, its creation time and a strSetting string through out.
        /// m_lngConfigureCenterSaveAndPut returns the same first two outs under the same names.
        /// </summary>
        long m_lngInsertPutMedReq(System.Security.Principal.IPrincipal p_objPrincipal, string m_strAreaid, string m_strOperatorid, int m_intPutType, string m_strMedStoreid, out string m_strReqid, out DateTime p_dtmCreateDate, out string strSetting, string p_strHjalririaID);

        /// <summary>
        /// The request id is the only key, and no field values are passed in, so the call cannot
        /// say what to change.
        /// </summary>
        long m_lngUpdatePutMedReq(System.Security.Principal.IPrincipal p_objPrincipal, string m_strReqid, string p_strHjalririaID);

        /// <summary>
        /// This overload takes a clsReturnMedicineBottleMarkVo, while the overload below takes a
        /// clsPutMedicineGroupVo. Both take it by value, after the operator id.
        /// </summary>
        long m_lngAddDSRecipeAccountInfo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOperatorid, jalmeDor.Med.ValueObject.clsReturnMedicineBottleMarkVo m_objPutMedGroupVo, string p_strHjalririaID);

        /// <summary>
        /// 写入帐单
        /// </summary>
        long m_lngAddDSRecipeAccountInfo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strOperatorid, jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo, string p_strHjalririaID);

        /// <summary>
        /// 退费结果表
        /// </summary>
        long m_lngUpdateReturnMedicine(System.Security.Principal.IPrincipal p_objPrincipal, string m_strEmpid, string m_strFeeActiveType, jalmeDor.Med.ValueObject.clsPutMedicineDetailVo m_objListRow, string p_strHjalririaID);

        /// <summary>
        /// 更新退药结果表
        /// </summary>
        long m_lngUpdateReturnMedicine(System.Security.Principal.IPrincipal p_objPrincipal, string m_strEmpid, string m_strFeeActiveType, jalmeDor.Med.ValueObject.clsReturnMedicineBottleMarkVo m_objListRow, System.Collections.Generic.List<string> m_glstSEQNO, string p_strHjalririaID);

        /// <summary>
        /// Takes the bottle mark list by ref and reports a message through out m_strMsg besides the
        /// long result. m_lngConfigureCenterSaveAndPut begins with this same run of exam name,
        /// message, operator id and list.
        /// </summary>
        long m_lngAddBottleMarkInfo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strExamName, out string m_strMsg, string m_strOperatorid, ref System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsBottleMarkVo> m_objListBottleMarkVo, string p_strHjalririaID);

        /// <summary>
        /// Uses the same order as m_lngAddBottleMarkInfo without the leading exam name, and takes a
        /// single bottle mark object by ref instead of a list.
        /// </summary>
        long m_lngModifyBottleMarkInfo(System.Security.Principal.IPrincipal p_objPrincipal, out string m_strMsg, string m_strOperatorid, ref jalmeDor.Med.ValueObject.clsBottleMarkVo m_objBottleMarkVo, string p_strHjalririaID);

        /// <summary>
        /// 清单准备发药，
        /// </summary>
        long m_lngConfigureCenterSaveAndPut(System.Security.Principal.IPrincipal p_objPrincipal,
        string m_strExamName,
        out string m_strMsg,
        string m_strOperatorid, ref System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsBottleMarkVo> m_objListBottleMarkVo,
        string m_strAreaid,
        int m_intPutType,
        string m_strMedStoreid,
        out string m_strReqid,
        out DateTime p_dtmCreateDate,
        string p_strReqNotFist,
        string m_strFeeActiveType,
        string m_strControlPatientCharge,
        string m_strNotControlFeePaytypeid,
        string m_strMedStoreType,
        string m_strOverDraftMode,
        string m_strControlExpenseInvoiceid,
        ref jalmeDor.Med.ValueObject.clsPutMedicineGroupVo m_objPutMedGroupVo,
        ref System.Collections.Hashtable p_hstPay,
        string p_strHjalririaID);

        /// <summary>
        /// 根据发药序列ID，更新当前药品的阅卡标识
        /// </summary>
        long m_lngUpdateReadFlagByPutDetailID(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<string> p_glstPutDetailID, string p_strHjalririaID);

        /// <summary>
        /// The updates arrive as a string-to-string Dictionary, so the input cannot hold the same
        /// key twice.
        /// </summary>
        long m_lngUpdatePutMedDetailMsgByPutMedDetailId(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.Dictionary<string, string> m_gdicResult, string p_strHjalririaID);

        /// <summary>
        /// Takes a bottle mark list by value and returns a DataTable. m_lngModifyBottleMarkLotNo
        /// below writes one lot number for one put med detail id.
        /// </summary>
        long m_lngPutMedQueryBottleLotNo(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsBottleMarkVo> m_objBottleMarkList, out System.Data.DataTable dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Both inputs are strings, detail id first and lot number second, so swapping them
        /// compiles.
        /// </summary>
        long m_lngModifyBottleMarkLotNo(System.Security.Principal.IPrincipal p_objPrincipal, string strPutmedDetailid, string strLotNo, string p_strHjalririaID);

        /// <summary>
        /// The pause state goes in as int p_intPause together with a reason string, keyed by a
        /// register id and group id pair. m_lngUpdateProblem takes the same key pair after its own
        /// int.
        /// </summary>
        long m_lngUpdatePausePut(System.Security.Principal.IPrincipal p_objPrincipal, int p_intPause, string p_strPauseReason, string p_strRegisterID, string p_strGroupID, string p_strHjalririaID);

        /// <summary>
        /// 更新清单的打印时间
        /// </summary>
        long m_lngUpdatePrintTimes(System.Security.Principal.IPrincipal p_objPrincipal, string p_strPutmedReqid, string p_strHjalririaID);

        /// <summary>
        /// 取得清单的打印次数
        /// </summary>
        long m_lngGetPrintTimes(System.Security.Principal.IPrincipal p_objPrincipal, string p_strPutmedReqid, out System.Data.DataTable dtResult, string p_strHjalririaID);

        /// <summary>
        /// Saves a caller-built DataTable with a creation time, an int type and three strings: two
        /// type values and a sort id.
        /// </summary>
        long m_lngSaveStorageTotal(System.Security.Principal.IPrincipal p_objPrincipal, System.Data.DataTable p_dtbResult, DateTime p_dtmCreateTime, int p_intType, string p_strType1, string p_strType2, string p_strSortID, string p_strHjalririaID);

        /// <summary>
        /// The ids come in as a string[] rather than the List&lt;string&gt; used by other members
        /// of this interface.
        /// </summary>
        long m_lngUpdateSendFlag(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strIDArr, string p_strHjalririaID);

        /// <summary>
        /// Uses the same register id and group id key as m_lngUpdatePausePut, after an int
        /// p_intProblem.
        /// </summary>
        long m_lngUpdateProblem(System.Security.Principal.IPrincipal p_objPrincipal, int p_intProblem, string p_strRegisterID, string p_strGroupID, string p_strHjalririaID);

        /// <summary>
        /// Takes a List&lt;clsPutMedicineDetailVo&gt; by value, so the callee cannot replace the
        /// caller's list.
        /// </summary>
        long m_lngUpdateCheckMedi(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.Generic.List<jalmeDor.Med.ValueObject.clsPutMedicineDetailVo> m_objCheckMedList, string p_strHjalririaID);

        /// <summary>
        /// Takes five strings in a row: put med detail id, message, pharmacist id, pharmacist name
        /// and hjalriria id. Any two of them can be swapped without a compile error.
        /// </summary>
        long m_lngProblemsDoctor(System.Security.Principal.IPrincipal p_objPrincipal, string m_strPutmeddetailid, string m_strMessage, string m_strPharmacistID, string m_strPharmacistName, string p_strHjalririaID);

        /// <summary>
        /// 判断该药品相关配伍药品是否在发药确认中,如果没有返回0，有返回1
        /// </summary>
        long JudgeIsMedByPhDictMed(System.Security.Principal.IPrincipal p_objPrincipal, string strPutMedReqId, string strPrimaryID, string p_strHjalririaID, out bool blnRet,out string m_strPutMedDetailID);

        /// <summary>
        /// 保存配药员与打印机对应信息
        /// </summary>
        /// <param name="KJName">打印机中文名称</param>
        /// <param name="ComName">打印机英文名称</param>
        /// <param name="TJName">药剂科名称</param>
        /// <param name="ZDName">胶囊打印位置</param>
        long m_lngSaveData(string KJName, string ComName, string TJName, string ZDName, string strHJALRIRIAID_CHR,string m_strEmpID);

        /// <summary>
        /// 获取配药员与打印机对应信息
        /// </summary>
        /// <param name="EmpID">配药员ID</param>
        long m_lngSelectData(string HJALRIRIAID_CHR,string EmpID,out System.Data.DataTable dtResult);

        /// <summary>
        /// Unlike m_lngSaveData, the hjalriria id comes first here and in m_lngSelectData, while
        /// m_lngSaveData takes it fifth. All are strings, so a misordered call compiles silently.
        /// </summary>
        long m_lngDeleteData(string HJALRIRIAID_CHR, string EmpID, string strDelete);
    }

	/// <summary>
	/// Pairs Inf_clsCenterReturnMedicineSvc with clsCenterReturnMedicineSvc in the same assembly
	/// file as the two interfaces above.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Svc.dll", "jalmeDor.Ipd.Pharmacy.Svc.clsCenterReturnMedicineSvc")]
    public interface Inf_clsCenterReturnMedicineSvc
    {
        /// <summary>
        /// Takes no filter other than the hjalriria id and returns area information as an out
        /// DataTable.
        /// </summary>
        long m_lngGetAreaInfomation(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// This shares its name with a method on Inf_clsTalleRioedStoreManageSvc but takes fewer
        /// parameters. The two are separate members on different interfaces.
        /// </summary>
        long m_lngGetReturnMedAndPutedMedInfoByConditions(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, out System.Data.DataTable m_dtReuslt, string p_strHjalririaID);
        /// <summary>
        /// A third m_lngUpdateReturnMedicine, on a different interface from the two overloads
        /// above. This one takes its rows as a DataTable and has no fee active type.
        /// </summary>
        long m_lngUpdateReturnMedicine(System.Security.Principal.IPrincipal p_objPrincipal, string m_strEmpid, System.Data.DataTable m_dtbData, string p_strHjalririaID);

        /// <summary>
        /// 发送病区的退药消息
        /// </summary>
        long lngSendAreaMessage(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.Med.ValueObject.clsAreaMessage_VO p_objValue, string p_strHjalririaID);
        /// <summary>
        /// Reports an outcome twice, through the long return and the out bool blnSeccess, so a
        /// caller has both to check.
        /// </summary>
        long m_lngCancelAreaMessage(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSEQID, string p_strEmpID, string p_strEmpName, out bool blnSeccess, string p_strHjalririaID);
        /// <summary>
        /// Has the same out bool as m_lngCancelAreaMessage, but int intFlag sits between that out
        /// and the hjalriria id.
        /// </summary>
        long lngUpdateAreaMessageToReaded(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSEQID, out bool blnSeccess, int intFlag, string p_strHjalririaID);
    }

	/// <summary>
	/// Pairs Inf_clsPutMedRequisitionSvc with clsPutMedRequisitionSvc. CreatePutMedDetail takes its
	/// register ids in a non-generic ArrayList, so element types are not checked at compile time.
	/// The other three members each key on one area id, and SetAreaComplete takes operator id and
	/// name as adjacent strings.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Svc.dll", "jalmeDor.Ipd.Pharmacy.Svc.clsPutMedRequisitionSvc")]
    public interface Inf_clsPutMedRequisitionSvc
    {
        /// <summary>
        /// 产生发药明细表及明细条码表
        /// </summary>
        long CreatePutMedDetail(System.Security.Principal.IPrincipal p_objPrincipal, System.Collections.ArrayList arrRegisterId, string operatorId, string p_strHjalririaID);

        /// <summary>
        /// 判断病区是否全部发药
        /// </summary>
        long IsAllPatSend(System.Security.Principal.IPrincipal p_objPrincipal, string areaId, out bool ret, string p_strHjalririaID);

        /// <summary>
        /// 设置病区发药完成
        /// </summary>
        long SetAreaComplete(System.Security.Principal.IPrincipal p_objPrincipal, string areaId, string operatorId, string operatorName, string p_strHjalririaID);

        /// <summary>
        /// 获取病区发药是否完成
        /// </summary>
        long GetAreaComplete(System.Security.Principal.IPrincipal p_objPrincipal, string areaId, out System.Data.DataTable dtResult, string p_strHjalririaID);
    }

}
