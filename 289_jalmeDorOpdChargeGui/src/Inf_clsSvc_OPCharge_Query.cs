/*
 * Declares one interface, with no state of its own, whose members take identifiers such as recipe,
 * invoice, patient, order, item and store ids and return results mainly through out and ref
 * parameters of DataTable, string, decimal, collection and value-object types. No member depends
 * on another having been called first, so each call stands alone. Most members also take a
 * hjalriria id string. Its position and its spelling, p_strHjalririaId or p_strHjalririaID, differ
 * from member to member, and a few take strHosID or p_strHosID or no such id at all.
 */
using System;
using System.Data;
using System.Security.Principal;

namespace jalmeDor.Opd.Charge.Gui { 
	/// <summary>
	/// The attribute links this interface to a dll file name and a class name, both given as plain
	/// strings, so the compiler does not check them. Renaming or moving that class needs a matching
	/// edit here.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_OPCharge_Query")]
	public interface Inf_clsSvc_OPCharge_Query {
		/// <summary>
		/// Takes the same parameters as m_mthFindCMedicineByID and m_mthFindItemByID, plus a
		/// trailing int QueryType. Code that switches between these three calls must add or drop
		/// that last argument. The matched rows come back in dtRecord.
		/// </summary>
		long m_mthFindWMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine, int QueryType);
		long m_mthFindCMedicineByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine);
		/// <summary>
		/// Returns rows in dt and a long. It differs from m_mthFindOtherChargeByID only by that
		/// method's trailing int ItemClass.
		/// </summary>
		long m_mthFindTestChargeByID(IPrincipal p_objPrincipal, string strType, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dt, string strEmployID, int internalflag);
		long m_mthFindOtherChargeByID(IPrincipal p_objPrincipal, string strType, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dt, string strEmployID, int internalflag, int ItemClass);
		/// <summary>
		/// Unlike the lookups around it, this takes no principal, returns its answer as a bool and
		/// has no out parameter. Categories arrive as an untyped ArrayList, so the compiler does
		/// not check element types.
		/// </summary>
		bool m_blnCheckOrderDiscount(string OrderID, System.Collections.ArrayList InvoCatArr, int SysType, int ItemNums, string p_strHjalririaID);
		/// <summary>
		/// Overloaded with the three-parameter form below. The long form adds a column name, an
		/// ArrayList of order categories, an alias-table switch, a hospital id and an item
		/// category. Both forms fill dt.
		/// </summary>
		long m_lngFindRecipeOrderByID(string ID, string QueryColname, System.Collections.ArrayList OrderCatArr, string p_strHjalririaID, out DataTable dt, bool UseAliasTable, string strHosID, string strItemCat);
		long m_lngFindRecipeOrderByID(string ID, string p_strHjalririaID, out DataTable dt);
		long m_lngGetChargeItemByOrderID(string OrderID, string PayTypeID, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// The only input is the hjalriria id. m_lngGetTransMedStore adds an int weekday and writes
		/// to p_dtResult instead.
		/// </summary>
		long m_lngGetMedStore(string p_strHjalririaId, out DataTable dt);
		long m_lngGetTransMedStore(string p_strHjalririaId, int p_intWeekDay, out DataTable p_dtResult);
		long m_lngGetMultiUnitDrugInfo(string ItemID, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// This overload adds an int scope between ID and the hjalriria id. The shorter one below
		/// leaves it out, and the compiler picks between them by argument count.
		/// </summary>
		long m_mthFindUsage(IPrincipal p_objPrincipal, string ID, int scope, string p_strHjalririaID, out DataTable dt);
		long m_mthFindUsage(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);
		long m_mthFindMaxCaseHistory(IPrincipal p_objPrincipal, string p_strHjalririaId, string strPatientID, out DataTable dt);
		/// <summary>
		/// The numbered detail lookups share one shape: principal, id, hjalriria id, out table and
		/// a bool flag. Only 1 and 2 add a trailing CheckDrugStore bool.
		/// </summary>
		long m_mthFindRecipeDetail1(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag, bool CheckDrugStore);
		long m_mthFindRecipeDetail2(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag, bool CheckDrugStore);
		long m_mthFindRecipeDetail3(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag);
		/// <summary>
		/// This takes two hjalriria id strings, p_strHjalririaId second and p_strHjalririaID fifth.
		/// Both must be supplied, and positional callers must keep them in this order.
		/// </summary>
		long m_mthFindRecipeDetail3ByOrder(IPrincipal p_objPrincipal, string p_strHjalririaId, string RecID, string ID, string p_strHjalririaID, out DataTable dt, bool flag);
		/// <summary>
		/// Same shape as m_mthFindRecipeDetail3. Its ByOrder partner adds a leading hjalriria id
		/// and a RecID.
		/// </summary>
		long m_mthFindRecipeDetail4(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag);
		/// <summary>
		/// Two hjalriria id parameters again, in the same positions as in
		/// m_mthFindRecipeDetail3ByOrder.
		/// </summary>
		long m_mthFindRecipeDetail4ByOrder(IPrincipal p_objPrincipal, string p_strHjalririaId, string RecID, string ID, string p_strHjalririaID, out DataTable dt, bool flag);
		/// <summary>
		/// Same shape as m_mthFindRecipeDetail3 and 4.
		/// </summary>
		long m_mthFindRecipeDetail5(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag);
		/// <summary>
		/// Two hjalriria id parameters again, in the same positions as in
		/// m_mthFindRecipeDetail3ByOrder.
		/// </summary>
		long m_mthFindRecipeDetail5ByOrder(IPrincipal p_objPrincipal, string p_strHjalririaId, string RecID, string ID, string p_strHjalririaID, out DataTable dt, bool flag);
		/// <summary>
		/// Has no ByOrder partner, unlike detail lookups 3, 4 and 5.
		/// </summary>
		long m_mthFindRecipeDetail6(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt, bool flag);
		/// <summary>
		/// Takes no principal. The bool here is an input called blnDoctorCreate, not the trailing
		/// flag the detail lookups use.
		/// </summary>
		long m_mthFindRecipeDetailOrder(string ID, bool blnDoctorCreate, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// Returns its single value as an out string, not a table.
		/// </summary>
		long m_mthFindRecipeFurtherDiagFlag(string ID, string p_strHjalririaID, out string p_strFurtherDiagFlag);
		/// <summary>
		/// The four Load members take only the hjalriria id and return a whole table each, with no
		/// filter argument.
		/// </summary>
		long m_lngLoadWMInfo(string p_strHjalririaID, out DataTable dt);
		long m_lngLoadCMInfo(string p_strHjalririaID, out DataTable dt);
		long m_lngLoadOrderInfo(string p_strHjalririaID, out DataTable dt);
		long m_lngLoadOthInfo(string p_strHjalririaID, out DataTable dt);
		bool m_blnCheckRecipeChrg(string strRecID, string p_strHjalririaID);
		long m_mthFindFrequency(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);
		string m_strGetpatientidentityno(string pid, string paytypeid, string p_strHjalririaID);
		int m_intGetLISApplyStatus(string p_strRecipeID, string p_strItemCode, string p_strHjalririaID);
		bool m_blnGetPacsApplyBillStatus(string p_strApplyID, string p_strHjalririaID);
		bool m_blnCanCancelGreenAccount(string strGreenChargeNO, string p_strHjalririaID);
		/// <summary>
		/// Takes a list of recipe ids and an int p_intDoctor. A new list of store ids comes back
		/// through the out parameter, so the list passed in is not used for output.
		/// </summary>
		long m_lngGetUnionRecipeMedStore(System.Collections.Generic.List<string> p_lstRecipeID, int p_intDoctor, string p_strHjalririaID, out System.Collections.Generic.List<string> p_lstMedStoreID);
		long m_lngGetRecipeDate(string recipeNO,  string p_strHjalririaID, out DataTable dt, out DataTable m_objAccountTable);
		/// <summary>
		/// The number comes back as an out long, separate from the long return value. Callers must
		/// not confuse the two.
		/// </summary>
		long m_lngGetChargeFreeMedicalNo(string p_strOperEmpId, string p_strPayTypeId, System.DateTime p_dtOperDate, string p_strHjalririaID, out long p_lngFreeMedicalNo);
		/// <summary>
		/// Returns a decimal. Because p_strYBLsh is passed by ref, the caller must assign it before
		/// the call and read it again afterwards, since the call may replace it.
		/// </summary>
		decimal m_decGetRecipeYBSum_Gxjs(string RecipeID, string p_strHjalririaID, ref string p_strYBLsh);
		/// <summary>
		/// Returns the recipe type as a string and the codes as a new list through out parameters.
		/// </summary>
		long m_lngGetRecipeTypeAndDiagnoss(string p_strRecipeID, string p_strHjalririaID, out string p_strRecipeType, out System.Collections.Generic.List<string> p_lstMbIcdCode);
		long m_lngGetMedSendMedStore_gxgy(string p_strRecipeID, string p_strItemId, string p_strHjalririaID, out string p_strMedStoreId);
		long m_lngGetPatientDistrict(string p_strPatientId, string p_strHjalririaID, out string p_strDistrict);
		/// <summary>
		/// The bool answer and the out decimal p_decCurrentMedInventory are separate results, and
		/// the out value is assigned even when false is returned. Amount, unit type and pack
		/// quantity are all inputs.
		/// </summary>
		bool m_blnCheckMedInventory(string p_strStoreID, string p_strItemID, decimal p_decNeedMedAmount, int p_intUnitType, decimal p_decMidPackQty, string p_strHjalririaID, out decimal p_decCurrentMedInventory);
		/// <summary>
		/// Input and output lists use different element types, MedDeduct_VO in and clsMedDeduct_VO
		/// out. A message string also comes back, and the hjalriria id is the last parameter.
		/// </summary>
		bool m_blnGetMedDeduct(System.Collections.Generic.List<jalmeDor.Opd.ValueObject.MedDeduct_VO> p_lstMedVO, out System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsMedDeduct_VO> p_lstMedDeductVO, out string p_strReturnMsg, string p_strHjalririaID);
		/// <summary>
		/// Fills two tables in one call. The ByLevel and ByApplyId members below each return one of
		/// those kinds separately.
		/// </summary>
		long m_lngGetInvoiceReturnApply(string p_strInvo, string p_strHjalririaID, out DataTable p_dtbApply, out DataTable p_dtbComfirm);
		/// <summary>
		/// Takes the apply date as a string and the confirm level as an int. The HaveComfirm
		/// variant below has the same parameter list.
		/// </summary>
		long m_lngGetInvoiceReturnApplyByLevel(string p_strApplyDate, string p_strInvoNo, string p_strPatientCard, int p_intComfirmLevel, string p_strHjalririaID, out DataTable p_dtbApply);
		long m_lngGetInvoiceReturnComfirmByApplyId(string p_strApplyId, string p_strHjalririaID, out DataTable p_dtbComfirm);
		long m_lngGetInvoiceReturnApplyHaveComfirmByLevel(string p_strApplyDate, string p_strInvoNo, string p_strPatientCard, int p_intComfirmLevel, string p_strHjalririaID, out DataTable p_dtbApply);
		long m_lngGetRegisterIdByInvo(string p_strInvoNo, string p_strHjalririaID, out string p_strRegisterId);
		long m_lngGetRecipeOrderdicByInvoNO(string InvoNo, string p_strHjalririaID, out DataTable dtRecipeSumde);
		/// <summary>
		/// Gives back five strings through out parameters: dosage, plus an id and a name each for
		/// frequency and usage. The recipe type is an input string here.
		/// </summary>
		long m_lngGetFreqAndUsageNameByRecpeId(string p_strRecipeid, string p_strItemId, string p_strBillNo, string p_strRecipeType, string p_strHjalririaID, out string p_strDosage, out string p_strFreqId, out string p_strFreqName, out string p_strUsageId, out string p_strUsageName);
		/// <summary>
		/// Unlike its neighbours, this takes no hjalriria id. Both sums come back as separate out
		/// decimals.
		/// </summary>
		long m_lngGetGfMedAcctSum_Obdatix(string p_strPatientId, System.DateTime p_dtStart, System.DateTime p_dtEnd, System.Collections.Generic.List<string> p_lstWMedCalcTypeId, System.Collections.Generic.List<string> p_lstCMedCalcTypeId, string p_strReturnInvo, out decimal p_decWMedAcct, out decimal p_decCMedAcct);
		/// <summary>
		/// Fills two separate tables for one patient.
		/// </summary>
		long m_lngGetVipBankBalance(string p_strPatientID, string p_strHjalririaID, out DataTable p_dtbVipCardBank, out DataTable p_dtbVipCardBankCharge);
		/// <summary>
		/// Returns a count through an out int. The pay types arrive as a list of ids.
		/// </summary>
		long m_lngGetReckoningTimes(string p_strPatientId, System.DateTime p_datStartDate, System.DateTime p_datEndDate, System.Collections.Generic.List<string> p_lstPayTypeIDs, string p_strHjalririaID, out int intReckoningTimes);
		/// <summary>
		/// The bool input selects printed or not-printed invoices. The range uses DateTime values
		/// here, not strings.
		/// </summary>
		long m_lngGetSelfHelpInvo_NotPrint(bool p_blnHavePrint, DateTime p_dtInvo_Start, DateTime p_dtInvo_End, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
		/// <summary>
		/// p_strHjalririaId comes third and p_strHjalririaID fifth, with p_strPatientType between
		/// them.
		/// </summary>
		long m_lngGetChangedate(string p_strPatientId, string p_datDate, string p_strHjalririaId, string p_strPatientType, string p_strHjalririaID, out System.Data.DataTable p_dtChangedate);
		/// <summary>
		/// Takes only a patient id and a hjalriria id. It has no pay type, unlike
		/// m_strGetpatientidentityno.
		/// </summary>
		string m_strGetpatientidentityno1(string pid, string p_strHjalririaID);
		long m_lngGetPJ3MZChargeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbCharge);
		/// <summary>
		/// Takes an invoice and a list of order ids and returns a single apply id string.
		/// </summary>
		long m_lngGetRegisterGTPacsApply(string p_strInvo, System.Collections.Generic.List<string> p_lstOrderdicID, string p_strHjalririaID, out string p_strApplyID);
		long m_lngGetPayItemNum(string empid_chr, string p_strHjalririaID, out string strItemsDate);
		long m_lngGetAutoChargeForMedService_Obdatix(string p_strRegisterId, string p_strPayTypeId, string p_strHjalririaID, out DataTable p_dtbMedServiceItem);
		long m_lngGetChargeItemAssignExecDept(string p_strOrderDicId, string p_strItemId, string p_strHjalririaID, out string p_strExecDeptId, out string p_strExecDeptName);
		/// <summary>
		/// The int flag comes before the hjalriria id, and the result is a table.
		/// </summary>
		long m_lngGetChargeItemCat(int flag, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// The hjalriria id is second. Inputs strID and flag come after the out array, so
		/// positional callers must supply them after the out argument.
		/// </summary>
		long m_mthFindRecipeNoByPatientID(IPrincipal objPri, string p_strHjalririaId, string ID, out jalmeDor.Opd.ValueObject.clsRecipeInfo_VO[] objRI_VO, string strID, int flag);
		/// <summary>
		/// InInvoNums is an input count. OutInvoNums and OutInvoSum are separate out results that
		/// the call must assign.
		/// </summary>
		long m_lngStatInvoSum(string p_strHjalririaId, string EmpID, int InInvoNums, out int OutInvoNums, out decimal OutInvoSum);
		long m_lngStatPatientSum(string p_strHjalririaId, string CardNo, out decimal OutInvoSum);
		long m_lngGetOneDayData(IPrincipal p_objPrincipal, string OPREMPID, string strDate, string p_strHjalririaID, out DataTable dtCheckOut);
		long m_lngGetPatientTodayValidRecipe(bool p_blnIsObdatix, string p_strHjalririaId, string p_strPatientID, out DataTable p_dtRecord);
		/// <summary>
		/// The status comes back through a ref bool, so the caller must initialise it. The value
		/// passed in may be read or replaced.
		/// </summary>
		long m_lngCheckCMTimes(System.Collections.Generic.List<string> p_lstRecipeNO, string p_strHjalririaID, ref bool p_blnStatus);
		bool m_blnHypeTestChargeEnabled(string p_strOutPatientId, string p_strHjalririaID);
		/// <summary>
		/// dtResult is passed by ref. The implementation may fill the table passed in or replace
		/// it, so callers should read the variable again after the call instead of keeping an
		/// earlier reference. The same holds for the other ref DataTable and ref Hashtable members.
		/// </summary>
		long m_lngFindChargenoBYInvoiceno(string p_strInvoiceno, int flag, string p_strHjalririaID, ref System.Data.DataTable dtResult);
		long m_lngGetChargeInfoByInvoNo(string p_strHjalririaId, string InvoNo, out jalmeDor.Opd.ValueObject.clsInvoice_VO objInvoice_VO, out DataTable dtMain, out DataTable dtMedDet, out DataTable dtOrder, out DataTable dtPayment);
		/// <summary>
		/// The status is a ref string. m_lngGetRecipeSendSidByStatus below takes an int status and
		/// returns a list of sids.
		/// </summary>
		long m_lngGetRecipeSendStatus(string p_strInvoNo, string p_strHjalririaID, ref string p_strStatus);
		long m_lngGetRecipeSendSidByStatus(string p_strInvoNo, int p_intStatus, string p_strHjalririaID, out System.Collections.Generic.List<string> p_lstSid);
		long m_mthFindSeqidBYInvoiceno(string p_strInvoiceNo, int flag, string p_strHjalririaID, ref System.Data.DataTable dtResult);
		long m_mthFindInvoicenoBYChargeno(string p_strChargeno, string p_strHjalririaID, ref System.Data.DataTable dtResult);
		long m_lngGetChargeDe(IPrincipal objPri, string strINVOICENO, string strSEQID, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// The status comes back as an out int, separate from the long return value.
		/// </summary>
		long m_lngCheckInvoiceStatus(string InvoNo, string p_strHjalririaID, out int Status);
        /// <summary>
        /// Order ids arrive as one string, not a list. Both results come back through ref
        /// Hashtables.
        /// </summary>
        long m_lngGetOrderDicSampeCode(string p_strOrderIDArr, string p_strHjalririaID, ref System.Collections.Hashtable p_hasOrderSample, ref System.Collections.Hashtable p_hasOrderAppUnit);
        long m_lngGetOrderDicApplyID(string p_strOrderIDArr, string p_strHjalririaID, ref System.Collections.Hashtable p_hasOrderApplyID);
        string m_strGetTechnicalRank(string DoctID, string p_strHjalririaID);
		long m_lngGetSendMedRecipeNOByChargeNo(string ChargeNo, string p_strHjalririaID, out DataTable dt);
        bool m_blnGYYBChargeMZ(string p_strInvoNo, string p_strHjalririaID);
		long m_lngGetRecipeDate(IPrincipal objPri, string recipeNO,  string p_strHjalririaID, out DataTable dt, out DataTable m_objAccountTable);
		long m_lngGetRecipeDate(string SeqID, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// Keys on an invoice number. Overload resolution depends only on the count of string
		/// arguments.
		/// </summary>
		string m_strGetpatientidentityno(string invo, string p_strHjalririaID);
        string m_strGetBillNoByInvoNo(string InvoNo, string p_strHjalririaID);
		/// <summary>
		/// Two overloads share this name. This one takes start date, end date and user id as
		/// separate strings, and the one below takes a single query-condition string. Both return
		/// an array of value objects.
		/// </summary>
		long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsT_opr_opinvoiceman_VO[] p_objResultArr);
		long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, string p_strQueryCondition, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsT_opr_opinvoiceman_VO[] p_objResultArr);
		long m_lngGetItemByUsageID(IPrincipal p_objPrincipal, string strUsageID, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsChargeItem_VO[] objResult);
		long m_mthRelationInfo(string p_strHjalririaID, out DataTable dt);
		long m_lngFindChargeItemEXTypeListByFlag(IPrincipal p_objPrincipal, string intFlag, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsChargeItemEXType_VO[] objResult);
		long m_lngFindPatientInfo(string p_strRecipeID, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsPatient_VO p_objPatientInfo);
		long m_lngGetPredepositRecordByCardNo(string p_strCardNo, string p_strHjalririaID, out System.Data.DataTable p_dtRecord);
		long m_lngGetAcctUnitName(string p_strAcctUnitCode, string p_strHjalririaID, ref string p_strAcctUnintName);
		/// <summary>
		/// The principal and employee id come after the out table, unlike m_mthFindWMedicineByID,
		/// where the principal is first.
		/// </summary>
		long m_mthFindMedicineByID(string strType, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dt, IPrincipal p_objPrincipal, string strEmployID);
		/// <summary>
		/// Takes no hjalriria id and returns a string through out.
		/// </summary>
		long m_mthGetSerNO(IPrincipal p_objPrincipal, out string m_strSerNo);
		/// <summary>
		/// Takes two inputs and has eight out parameters: strings, an int count, two tables, a bool
		/// and a register id. Each must be assigned before the call returns.
		/// </summary>
		long m_mthFindMaxRecipeNoByPatientID(string p_strHjalririaId, string ID, out string strRecipeNo, out string strstatus, out int RecipeCount, out string strDiag, out DataTable dt, out DataTable dtOrder, out bool blnDoctorCreate, out string p_strRegisterId);
		long m_mthFindRecipeByID(string ID, string p_strHjalririaID, out DataTable p_dtItemDe, IPrincipal objPri, bool flag);
		long m_lngCheckGreenRecipe(string p_strHjalririaId, string p_strRecipeID, ref bool p_blnStatus);
		/// <summary>
		/// Three overloads share this name. This one has five strings and then the out table. The
		/// next one starts with the hjalriria id and puts the out table second. The third has a
		/// bool in third place.
		/// </summary>
		long m_mthGetDefaultItem(string strPatientTypeID, string strRegister, string strRecipeflag, string strExpert, string p_strHjalririaID, out DataTable dt);
		long m_mthGetDefaultItem(string p_strHjalririaId, out DataTable dt, string strPatientTypeID, string strRecipeflag, string strDuty, string strRecipeID, string strRegID, string p_strDiagDocId);
		long m_mthGetDefaultItem(string strItemID, string strPatType, bool blnIsAppend, string p_strDutyName, string p_strHjalririaID, out DataTable dt);
		long m_lngGetIntradayRegisterRecord(string p_strHjalririaId, string p_strPatientCardID, out DataTable dtbResult);
		/// <summary>
		/// Returns void, so the out table is the only result and no status value is returned.
		/// </summary>
		void m_mthGetDeptNO(string p_strDeptID, string p_strHjalririaID, out DataTable dt);
		string m_strGetOutSendMedStoretype(string strChrgItem, string p_strHjalririaID);
		long m_lngGetSubChargeItem(string p_strPatientTypeID, string p_strChargeItem, string p_strHjalririaID, out DataTable dtRecord);
		bool m_blnCheckExpert(string strEmpID, string p_strHjalririaID);
		/// <summary>
		/// Takes a string array of recipe ids and returns one bool for the whole set.
		/// </summary>
		bool m_blnCheckeHasCancelGreenRecipe(string[] p_strRecipeIDArr, string p_strHjalririaID);
		bool m_blnCheckRecipeProperty(string recno, string p_strHjalririaID);
        /// <summary>
        /// The hjalriria id is first here, and there is no out parameter. The answer is the bool
        /// alone.
        /// </summary>
        bool m_blnValidatePatientRecipeByDoctor(string p_strHjalririaId, string p_strPatientId, string p_strDoctorId);
        bool m_blnRegisterIsCharge(string p_strHjalririaId, string p_strRegisterId, string p_strDoctorId);
        decimal m_decGetRecipeYBSum(string RecipeID, string p_strHjalririaID, ref string p_strYBType);
        /// <summary>
        /// Fills two tables plus an out bool, with the hjalriria id first.
        /// </summary>
        long m_lngFindRecipeByRecNo(string p_strHjalririaId, string p_strRecipeNo, out System.Data.DataTable p_dtEntry, out System.Data.DataTable p_dtOrder, out bool p_blnDoctorCreate);
		long m_lngGetAllrecinfoBypid(string p_strHjalririaId, string  pid, out int recsum, out System.Data.DataTable dtRecord );
		/// <summary>
		/// The old register id is an input. Four strings for the register id, number, date and type
		/// come back through out.
		/// </summary>
		long m_lngGetCollectRegister(string p_strHjalririaId, string p_strPatientId, string p_strDiagDeptId, string p_strDiagDocId, string p_strOldRegisterId, out string p_strRegisterId, out string p_strRegisterNo, out string p_strReistergDate, out string p_strRegisterTypeId);
		long m_lngGetespecialwin(string deptid, string medid, string p_strHjalririaID, out string winid, out int waitno);
		/// <summary>
		/// Both ids are passed by ref, so each is an input and may also be overwritten by the call.
		/// </summary>
		long m_lngGetHYAutoID(ref string p_strPatientID, string p_strHjalririaID, ref string p_strCardNO);
		long m_lngGetIPInvoCat(string p_strItemID, string p_strHjalririaID, out System.Collections.Hashtable p_hasCat);
		/// <summary>
		/// The item ids arrive as a list, and the codes come back in a ref Hashtable owned by the
		/// caller.
		/// </summary>
		long m_lngGetItemRailwayCatCode(System.Collections.Generic.List<string> p_lstItemID, string p_strHjalririaID, ref System.Collections.Hashtable p_hasYBCatCode);
		long m_lngGetMedProperty(System.Collections.Generic.List<string> p_lstItemID, string p_strHjalririaID, ref System.Collections.Hashtable p_hasMedProperty);
		long m_lngGetMixWinName(string p_strWinID, string p_strHjalririaID, ref string p_strWinName);
		long m_lngGetPatDiagnoseByPID(string p_strHjalririaId, string Pid, out string Diagnose);
		/// <summary>
		/// The scale comes back as an out decimal.
		/// </summary>
		long m_lngGetPayTypeScale(string ID, string p_strHjalririaID, out decimal decScale);
		long m_lngGetRoundingItem(string ItemID, string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetsendmedinfoBypid(string pid, string medid, string p_strHjalririaID, out System.Data.DataTable dtRecord);
		long m_lngGetSeqIDbyInoNO(string strInoNO, string p_strHjalririaID, ref string strSeqID);
		long m_lngGetUnionRecipeDia(string p_strRecipeID, string p_strHjalririaID, out System.Data.DataTable dtResult);
		long m_lngGetYbDefCategory(string p_strCityCode, string p_strHjalririaID, out System.Data.DataTable dtResult);
		long m_lngPayTypeAndName(string p_strRecipeID, string p_strHjalririaID, out string p_strPaTypeID, out string p_strPaTypeName);
        /// <summary>
        /// Returns the decimal directly and has no status value.
        /// </summary>
        decimal m_mthGetDiscountByID(string ID, string PatientTypeID, string p_strHjalririaID);
        string m_strGetTypeID(string p_strOrdericID, string p_strHjalririaID);
		long m_lngGetybbillno(string Recno, string p_strHjalririaID, ref string Billno);
		bool m_blnVerifyRecipeStatus(jalmeDor.Opd.ValueObject.clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, string p_strHjalririaID);
		long m_lngGetDoctorGroupId(string p_strDocId,  string p_strHjalririaID, out string p_strGroupId);
		/// <summary>
		/// The ArrayList input is untyped, so element types are not checked at compile time.
		/// </summary>
		long m_lngGetStorageInfo(System.Collections.ArrayList MedDeductArr, string p_strHjalririaID, out DataTable dtbResult);
		long m_lngGetRecipeInvoice(string p_strInvoNo, string p_strOperID, int p_intType, string p_strHjalririaID, ref jalmeDor.Opd.ValueObject.clsRecipeInvoice_VO p_objRecipeInvoice);
		long m_lngGetWorkStorage(System.Security.Principal.IPrincipal p_objPrincipal, string strOldStorageID, string p_strHjalririaID, out string strNewStorageID);
		/// <summary>
		/// Returns the window value object through out. lngGetSendWindowInfoByWindowid and
		/// lngGetSendWindowInfo take it by ref, so there the caller must supply an assigned
		/// variable.
		/// </summary>
		long lngGetWindowIDByStorage(IPrincipal p_objPrincipal, string storageID, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsMedStoreWindowsVo m_objWindowsVo, bool CheckScope, bool m_blnWindowType, bool m_blnWindowRelation, int p_intSeting);
		/// <summary>
		/// Extends lngGetWindowIDByStorage with a recipe-type int and a bool p_blnSpecial at the
		/// end.
		/// </summary>
		long lngGetWindowIDByStorage_Special(System.Security.Principal.IPrincipal p_objPrincipal, string storageID, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsMedStoreWindowsVo m_objWindowsVo, bool CheckScope, bool m_blnWindowType, bool m_blnWindowRelation, int p_intSeting, int p_intRecipeType, bool p_blnSpecial);
		long lngGetSendWindowInfoByWindowid(IPrincipal p_objPrincipal, string m_strMedStoreid, string m_strWindowid, string p_strHjalririaID, ref jalmeDor.Opd.ValueObject.clsMedStoreWindowsVo m_objWindowsVo);
		long lngGetSendWindowInfo(System.Security.Principal.IPrincipal p_objPrincipal, string m_strMedStoreid, string p_strHjalririaID, ref jalmeDor.Opd.ValueObject.clsMedStoreWindowsVo m_objWindowsVo, bool m_blnWindowType);
		bool m_blnJudgeGFRecipeReckoning(string strPayTypeID, string strMedStoreID, string strPatientID, string p_strHjalririaID);
		long m_lngGetMedStoreWin(string p_strPatientID, string p_strMedStoreID, string p_strRecipeType, string p_strHjalririaID,out jalmeDor.Opd.ValueObject.clsMedStoreWindowsVo p_objMedStoreVO );
		/// <summary>
		/// p_strHjalririaId comes first and p_strHjalririaID third, with the card number between
		/// them.
		/// </summary>
		long m_lngGetGreenPatientInfoByCardNO(string p_strHjalririaId, string p_strCardNO, string p_strHjalririaID, out System.Data.DataTable p_dtResult);
		/// <summary>
		/// Reports through a table and takes a charge number.
		/// </summary>
		long m_lngCheckeApplyID(string p_strChargeNO, string p_strHjalririaID, out DataTable objDt);
		long m_lngGetChargeCatExecDept(string p_strHjalririaID, out System.Data.DataTable dt);
        /// <summary>
        /// The hjalriria id comes first here as p_strHosID, and the date range is passed as strings,
        /// not DateTime.
        /// </summary>
        long m_lngGetRecipeNoCharge(string p_strHosID, string p_strStart, string p_strEnd, out System.Data.DataTable dtbTemp);
		long m_lngGetDoctor(string p_strHjalririaID, out DataTable dtResult);
		bool m_blnVerifyRecipeStatus(System.Collections.ArrayList OutPatientRecipe_VOArr, string p_strHjalririaID, out DataTable dtbResult, out bool p_blnStatus);
		/// <summary>
		/// The hjalriria id is first, followed by an employee number.
		/// </summary>
		long m_lngGetLoginAffirm(string p_strHjalririaId, string empNO, out DataTable dtResult);
		long m_lngGetInfoByInvoiceNO(string p_strInvoNo, string p_strHjalririaId, out DataTable dtResult);
		/// <summary>
		/// The hjalriria id comes last, after the out table, unlike most members here. Positional
		/// callers must pass it after the out argument.
		/// </summary>
		long m_lngGetOPDeptListByDate(IPrincipal p_objPrincipal,string strPerio,out DataTable dtbResult,string strHosID);
		long m_lngGetOPRChargeByDate(IPrincipal p_objPrincipal, string strCardNO, string strName, string strDeptID, int intFlag, System.DateTime strDateStart, System.DateTime strDateEnd, out DataTable dtbResult, string strHosID);
		long m_lngGetArrearageByDate(IPrincipal p_objPrincipal, string strChargeNO, out DataTable dtbResult, string strHosID);
		long m_lngGetReturnInfoByInvoNo(string p_strHjalririaId, string InvoNo, out jalmeDor.Opd.ValueObject.clsInvoice_VO objInvoice_VO, out DataTable dtMain, out DataTable dtMedDet, out DataTable dtOrder, out DataTable dtPayment);
		long m_lngGetRegnoOutpatrecipe(string strChargeNO, out DataTable dtbResult, string strHosID);
		long m_lngGetRegInfo(string strRegNo, out DataTable dtbResult, string strHosID);
		/// <summary>
		/// Takes a list of recipe ids and fills one table.
		/// </summary>
		long m_lngGetPeChargeTypeInfo(System.Collections.Generic.List<string> p_lstOutpaTrecipeId, out DataTable dtbResult, string strHosID);
        /// <summary>
        /// This takes no hjalriria id and no principal.
        /// </summary>
        string m_strGetSysTime();
		/// <summary>
		/// Takes a DateTime range, with strHosID after the out table.
		/// </summary>
		long m_lngGetArrearageByDate_all(IPrincipal p_objPrincipal, System.DateTime dtFirstdate, System.DateTime dtLastdate, out DataTable dtbResult, string strHosID);
		long m_lngGetGALRIRAPosCharge(string strChargeNo, string p_strHjalririaID, out DataTable p_dtbResult);
		/// <summary>
		/// Has the same parameter list as m_mthFindCMedicineByID, so the two can be swapped without
		/// changing arguments.
		/// </summary>
		long m_mthFindItemByID(IPrincipal p_objPrincipal, string QueryColname, string ID, string strPatientTypeID, string p_strHjalririaID, out DataTable dtRecord, string strEmployID, int internalflag, bool UseAliasTable, bool CheckDrugStore, string DrugStoreID, bool blnShowLackMedicine);
		/// <summary>
		/// Returns long and hands the matched rows back in dtInfo, keyed on an id card and a name.
		/// </summary>
		long m_strGetPatientInfo(string p_strIDCard,string p_strName,  string p_strHjalririaID, out System.Data.DataTable dtInfo);
	}
}
