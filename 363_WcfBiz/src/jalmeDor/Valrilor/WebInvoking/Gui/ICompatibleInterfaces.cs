/*
 * Declares twelve interfaces across five namespaces, each carrying the ComImport attribute brought
 * in by the using of jalmeDor.Base.ObjectGenerator, with a dll file name and the full name of a
 * class in a matching Svc namespace. There is no executable code: every interface only fixes the
 * signatures a caller compiles against, so argument order, the position of out and ref parameters,
 * and optional defaults make up the whole contract. Most methods return long and hand data back
 * through out or ref parameters. A few return bool, decimal, a Dictionary or a DataTable directly.
 * Nearly every method takes a hjalriria ID string, and its position varies from method to method.
 */
namespace jalmeDor.Valrilor.WebInvoking.Gui
{
	using jalmeDor.Base.ObjectGenerator;
	/// <summary>
	/// In every attribute here, the file name is the enclosing namespace with jalmeDor dropped and
	/// Gui replaced by Svc, plus .dll. The interface name is Inf_ followed by the last segment of
	/// the class name. The compiler checks neither string, so renaming a namespace or an interface
	/// means editing the attribute by hand to keep the pattern.
	/// </summary>
	[ComImport("Valrilor.WebInvoking.Svc.dll", "jalmeDor.Valrilor.WebInvoking.Svc.clsValrilorWebInvoking_Update")]
	public interface Inf_clsValrilorWebInvoking_Update
	{
		/// <summary>
		/// The account ID comes before the WX ID. Both are strings, so swapping them still
		/// compiles.
		/// </summary>
		long m_lngUpdateWeiXinIDByAccountID(string p_strAccountID, string strWeiXinId);
		/// <summary>
		/// Takes four strings in this order: phone, password, channel, WX ID.
		/// m_lngUpdateLoginSuccess below takes only the first two.
		/// </summary>
		long m_lngUpdateLoginSuccessAndWxID(string p_strLoginPhone, string p_strLoginPwd, string p_strChannelHjalriria, string p_strWxID);
		long m_lngAddNewsInfo(string p_strTitle, string p_strImg, string p_strSummary, string p_strContent, string p_strHjalririaid);
		/// <summary>
		/// The status is passed as a string, not an int, as it is in m_lngUpdateRegStatus.
		/// </summary>
		long m_lngDelNews(string p_strNewsId, string p_strStatus, string p_strHjalririaid);
		/// <summary>
		/// Overloaded with the four-string m_lngAddBindInfo further down. Five strings select this
		/// card-based version and four select the phone-and-WX version. The first string means a
		/// card ID here but a phone number there.
		/// </summary>
		long m_lngAddBindInfo(string p_strCardID, string p_strPhone, string p_strName, string p_strPwd, string p_strHjalririaid);
		/// <summary>
		/// The out VP ID comes after the hjalriria ID, which is the usual order in this contract.
		/// </summary>
		long m_lngAddBindCard(string p_strCardID, string p_strPhone, string p_strName, string p_strHjalririaid, out string p_strVPId);
		long m_lngUpdateBindCardDefault(string p_strPhone, string p_strCard, string p_strHjalririaid);
		/// <summary>
		/// All three scores travel as strings, and the doctor ID sits between the free-text
		/// evaluation and the hjalriria ID.
		/// </summary>
		long m_lngAddEvaluation(string p_strCardID, string p_strHosipitalenrscore, string p_strDoctorprescore, string p_strDoctoraudscore, string p_strEvaluation, string p_strDoctorid, string p_strHjalririaid);
		/// <summary>
		/// The evaluation text is last here, after the hjalriria ID.
		/// m_lngAddHjalririaAndDoctorEvaluation adds a card ID and two score fields to the same
		/// sequence.
		/// </summary>
		long m_lngAddDoctorEvaluation(string p_strPatientid, string p_strOutpatrecipeid, string p_strDoctorid, string p_strHjalririaid, string p_strServiceattitude, string p_strMedicallevel, string p_strMedicalenvironment, string p_strWaitingtime, string p_strEvaluation);
		long m_lngUpdateRegStatus(string p_strRegId, string p_strStatus, string p_strHjalririaid);
		long m_lngUpdateRegWaitNo(string p_strRegId, string p_strHjalririaid);
		/// <summary>
		/// There is no hjalriria ID, so the password update is keyed by phone alone.
		/// </summary>
		long m_lngUpdateBindPwd(string p_strPhone, string p_strPwd);
		long m_lngDeleteBindCard(string p_strPhone, string p_strCard, string p_strHjalririaid);
		/// <summary>
		/// This is the short form of registration: eight strings and an out register ID.
		/// m_lngPatientRegister adds coupons, card and order tables, points and a new-order flag.
		/// </summary>
		long m_lngAddNewPatientRegister(string p_strInvoiceNo, string p_strPatientId, string p_strPayCount, string p_strScheduleId, string p_strPayType, string p_strEmpNO, string p_strEmpId, string p_strHjalririaId, out string p_strREGISTERID);
		long m_lngUpdateBindWX(string p_strPhone, string p_strwxid, string p_strWXName, string p_strWXImgFileName);
		/// <summary>
		/// This is a separate name, not an overload of m_lngAddBindInfo. It matches the four-string
		/// form with a channel ID appended.
		/// </summary>
		long m_lngAddBindInfoByChanelID(string p_strPhone, string p_strPwd, string p_strWXid, string p_strHjalririaId, string p_strCustomChannelID);
		long m_lngAddBindInfo(string p_strPhone, string p_strPwd, string p_strWXid, string p_strHjalririaId);
		/// <summary>
		/// This name differs from m_lngUpdateSMSCode below only in letter case. C# treats them as
		/// two methods: this one takes a time string as a third argument.
		/// </summary>
		long m_lngUpdateSMScode(string p_strPhone, string p_strCode, string p_strTime);
		/// <summary>
		/// The optional ID card comes after the out parameter. A call that stops at p_strVPId sends
		/// "" for it. The defaults used are the ones written on this interface, because that is the
		/// compile-time type the call goes through.
		/// </summary>
		long m_lngAddBindPatientWithPhone(string p_strPhone, string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday, string p_strPatientAddress, string p_strPatientPhone, int p_intIsDefualtPatient, string p_strHjalririaId, out string p_strVPId, string p_strIDCard = "");
		/// <summary>
		/// Two out values come back, the card ID first and then the VP ID. Neither takes a
		/// caller-supplied value.
		/// </summary>
		long m_lngAddBindPatientWithoutPhone(string p_strPhone, string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday, string p_strPatientAddress, int p_intIsDefualtPatient, string p_strHjalriria, out string p_strPatientCardId, out string p_strVPId);
		/// <summary>
		/// Takes only the phone, while the success counterpart also needs the password.
		/// </summary>
		long m_lngUpdateLoginFailed(string p_strLoginPhone);
		long m_lngUpdateLoginSuccess(string p_strLoginPhone, string p_strLoginPwd);
		long m_lngSaveBindedPatient(string p_strPhone, string p_strPatientCardId, string p_strPatientName, string p_strPatientSex, string p_strPatientBirthday, string p_strPatientAddress, string p_strHjalririaId);
		/// <summary>
		/// The money ID sits between the card ID and the hjalriria ID, and all four arguments are
		/// strings.
		/// </summary>
		long m_lngBindRecharge(string p_strPhone, string p_strPatientCardId, string p_strMoneyId, string p_strHjalririaId);
		/// <summary>
		/// Two hjalriria IDs are passed here, both strings. Only their position tells them apart, so
		/// swapping them compiles.
		/// </summary>
		long m_lngCopyDefaultPatientFromDefaultHjalriria(string p_strPhone, string p_strVirtualId, string p_strPatientCardId, string p_strPatientCardHjalririaId, int p_intIsDefault, string p_strDestHjalririaId);
		/// <summary>
		/// The int default flag sits between the virtual ID and the phone, unlike m_lngAddBindCard,
		/// which has no flag.
		/// </summary>
		long m_lngAddBindCardInPersonal(string p_strCardID, string p_strVirtualId, int p_intIsDefault, string p_strPhone, string p_strName, string p_strHjalririaid);
		long m_lngSaveMoneyOrder(string p_strPhone, string p_strVpId, string p_strMoneyCardId, string p_strHjalririaid, string p_strOrderNo);
		/// <summary>
		/// The last four arguments are optional. A six-argument call sends "" as the transaction
		/// ID, "" as the out trade number, "0" as the pay amount and "" as the open ID. The pay
		/// amount is a string default, not a number.
		/// </summary>
		long m_lngUpdateMoneyCardOrder(string p_strPhone, string p_strVpId, string p_strHjalririaId, string p_strMoneyId, string p_strOrderNo, int p_intOrderStatus, string p_strTransactionId = "", string p_strOutTradeNo = "", string p_strPayMny = "0", string p_strOpenId = "");
		/// <summary>
		/// There is no hjalriria ID. The int flag marks the patient given by phone and VP ID.
		/// </summary>
		long m_lngUpdateBindDefaultPatient(string p_strPhone, string p_strVpId, int p_intIsdefault);
		/// <summary>
		/// The hjalriria ID comes second, before the VP ID, which is the reverse of
		/// m_lngSetPayPwd's neighbours such as m_lngDelCouponRecord.
		/// </summary>
		long m_lngSetPayPwd(string p_strPhone, string p_StrHjalririaId, string p_StrVpId, string p_StrPayPwd);
		/// <summary>
		/// The order data travels as a whole DataTable, so the columns it needs are fixed by the
		/// service, not by this signature.
		/// </summary>
		long m_lngSaveRecipeOrderInfo(string p_strPhone, string p_strVpId, System.Data.DataTable p_dtOrderInfo);
		long m_lngSaveShareCoupon(string p_strPhone, string p_strHjalririaId, string p_strVpId, string p_strCouponId, out string p_strShareId);
		/// <summary>
		/// This overload adds the recipient user ID and share code before the out share ID. Seven
		/// arguments select it and five select the other.
		/// </summary>
		long m_lngSaveShareCoupon(string p_strPhone, string p_strHjalririaId, string p_strVpId, string p_strCouponId, string p_strToUserId, string p_strShareCode, out string p_strShareId);
		long m_lngGetGiftedCoupon(string p_strPhone, string p_strGiftedId, string p_strShareCode, string p_strHjalririaId);
		/// <summary>
		/// The VP ID and coupon ID come before the code, and the hjalriria ID comes last.
		/// </summary>
		long m_lngGetCouponByShareCode(string p_strPhone, string p_strVpId, string p_strCouponId, string p_strCode, string p_strHjalririaId);
		long m_lngReceiveCoupon(string p_strPhone, string p_strVpId, string p_strCouponId, string p_strShareCode, string p_strHjalririaId);
		long m_lngTrytoDoTheTask(string p_strPhone, string p_strVpId, string p_strTaskId, string p_strHjalririaId);
		/// <summary>
		/// Four int point values follow the strings, in this order: receive register, share-person
		/// register, receive wx-reg, share-person wx-reg. All are ints, so a transposition
		/// compiles.
		/// </summary>
		long m_lngGetReceiveAwardsRecords(string p_strRecievePhone, string p_strFromPhone, string p_strHjalririaId, string p_strDeptId, string p_strDoctorId, int p_intReceiveRegisterPoints, int p_intSharePersonRegisterPoints, int p_intReceivewxregpoints, int p_intSharepersonwxregpoints);
		long m_lngSaveMyCollectDoctor(string p_strDoctorId, string p_strPhone, string p_strHjalririaId);
		/// <summary>
		/// After the out register ID come a decimal and a bool, then the optional appointmenttype.
		/// It defaults to the string "0", and m_lngSaveRegisterOrderInfo uses the same default.
		/// </summary>
		long m_lngPatientRegister(string p_strInvoiceNo, string p_strPatientId, string p_strPayCount, string p_strScheduleId, string p_strPayType, string p_strBenefittype, string p_strEmpId, string p_strHjalririaId, System.Collections.ArrayList p_arrCouponList, System.Data.DataTable p_dtUserCard, int p_intUsePointSum, System.Data.DataTable p_dtOrderInfo, out string p_strREGISTERID, decimal p_decCangetByuse, bool p_blnIsNewOrder, string appointmenttype = "0");
		long m_lngSaveRegisterOrderInfo(string p_strPhone, string p_strVpId, System.Data.DataTable p_dtOrderInfo, string appointmenttype = "0");
		/// <summary>
		/// Takes two strings. The case-variant m_lngUpdateSMScode above takes three.
		/// </summary>
		long m_lngUpdateSMSCode(string p_strPhone, string p_strSendsmscodeCode);
		long m_lngUpdateSMSCodeByChannelID(string p_strPhone, string p_strSendsmscodeCode, string p_strCustomChanelID);
		/// <summary>
		/// The patient is chosen by phone and VP ID only, with no hjalriria ID.
		/// </summary>
		long m_lngDelPatient(string p_strPhone, string p_strVpId);
		/// <summary>
		/// The out-patient recipe ID follows the card ID. The hjalriria ID sits mid-list, before
		/// the five score and text fields.
		/// </summary>
		long m_lngAddHjalririaAndDoctorEvaluation(string p_strPatientid, string p_strPatientCardId, string p_strOutpatrecipeid, string p_strDoctorid, string p_strHjalririaid, string p_strServiceattitude, string p_strMedicallevel, string p_strHosipitalenrscore, string p_strDoctorscore, string p_strWaitingtime, string p_strEvaluation);
		long m_lngDelMyCollectDR(string p_strPhone, string p_strId);
		long m_lngUpdatePayPwd(string p_strPhone, string p_strHjalririaId, string p_strPwd);
		long m_lngSaveVPName(string p_strPhone, string p_strVpId, string p_strVpName);
		/// <summary>
		/// The refund fee is a decimal, and the operator and refund IDs trail the refund info.
		/// </summary>
		long m_lngWxRefund(string p_strOrderNo, string p_strHjalririaId, decimal p_decRefundFee, string p_strRefundInfo, string p_strOprid, string p_strRefundid);
		long m_lngDelCouponRecord(string p_strPhone, string p_strVpId, string p_strHjalririaId, string p_strCpId);
		/// <summary>
		/// The old phone precedes the new phone, and both are strings.
		/// </summary>
		long m_lngUpdateUserPhone(string p_strAccountID, string p_strOldPhone, string p_strNewPhone);
		/// <summary>
		/// The account ID is an out value, so a caller must not expect it to be read.
		/// </summary>
		long m_lngCreateWXBindInfoByPhone(string p_strPhone, out string p_strAccountID);
		/// <summary>
		/// Both trailing arguments default to "", so a three-argument call leaves the hjalriria and
		/// parent account empty.
		/// </summary>
		long m_lngRegisterWXBindInfoByAccountID(string p_strAccountID, jalmeDor.Valrilor.ValueObject.clsWXLoginVO p_objLogin, jalmeDor.Valrilor.ValueObject.clsWXUserBindInfoVO p_objUserInfo, string p_strHjalririaId = "", string p_parentaccountid_vchr = "");
		long m_lngUpdateSMSCodeByAccountID(string p_strAccountID, string p_strSendSMSCode);
		/// <summary>
		/// Edits take a single clsWXInfoVO, whereas registration at
		/// m_lngRegisterWXBindInfoByAccountID takes a login VO and a user bind VO.
		/// </summary>
		long m_lngEditWXBindInfoByAccountID(string p_strAccountID, jalmeDor.Valrilor.ValueObject.clsWXInfoVO p_objWXInfo);
		/// <summary>
		/// The int status leads, ahead of the account ID, card ID and hjalriria ID.
		/// </summary>
		long m_lngPatientCardBindToWXByAccountID(int p_intStatus, string p_strAccountID, string p_strPatientCardID, string p_strHjalririaID);
		/// <summary>
		/// The refund number is produced by the service through out and sits before the hjalriria
		/// ID. Pass the hjalriria ID last.
		/// </summary>
		long m_lngCreateWechatRefundRecordByHjalririaID(string p_strOrderNO, string p_strEmpID, string p_strMchID, out string p_strRefundNO, string p_strHjalririaID);
		/// <summary>
		/// Pairs with the create call: the refund number it gave out is passed back in first, with
		/// the hjalriria ID last.
		/// </summary>
		long m_lngUpdateWechatRefundRecordByHjalririaID(string p_strRefundNO, int p_intStatus, decimal p_decRefundFee, string p_strRefundInfo, string p_strRefundID, string p_strHjalririaID);
		/// <summary>
		/// The replacement register ID comes back through out, just before the hjalriria ID
		/// argument.
		/// </summary>
		long m_lngCancelReg(string p_strRegisterID, string p_strEmpID, string p_strReturndate, string p_strHjalririaID, out string p_strNewRegID);
		/// <summary>
		/// Takes a role name, not an employee ID, and returns only the long.
		/// </summary>
		long m_lngSetEmpIDFromRole(string p_strRoleName, string p_strHjalririaID);
		/// <summary>
		/// The hjalriria ID leads this call, and m_strHjalririaCode appears again further in. The
		/// out ChargeNo sits in the middle of the list. m_objLisItemArr is ref, so the caller must
		/// pass an assigned array, and the array it holds afterward may be a different one.
		/// </summary>
		long m_lngReckoning_NEW_WebAPP(string p_strHjalririaID, jalmeDor.Opd.ValueObject.clsOutPatientRecipe_VO[] OutPatientRecipe_VOArr, System.Collections.ArrayList RecipeOrderArr, jalmeDor.Opd.ValueObject.clsRecipeDetail_VO[] RecipeDetail_VOArr, System.Collections.ArrayList MedicineSendArr, decimal CMFs, jalmeDor.Opd.ValueObject.clsOPCharge_VO OPCharge_VO, System.Collections.ArrayList CalcCatArr, jalmeDor.Opd.ValueObject.clsInvoice_VO[] Invoice_VOArr, System.Collections.ArrayList[] InvoCatArr, System.Collections.ArrayList PaymentArr, System.Collections.ArrayList MedDeductArr, System.Collections.ArrayList LisInterfaceArr, System.Collections.ArrayList PacsInterfaceArr, out string ChargeNo, System.Collections.ArrayList GFChargeCatArr, System.Collections.ArrayList p_objWMSendArr, System.Collections.ArrayList p_objCMSendArr, bool p_blnGreenRecipe, string m_strHjalririaCode, jalmeDor.Lis.ValueObject.clsLisInfAppInfo_VO m_objLisPatVO, ref jalmeDor.Lis.ValueObject.clsLIsInfApplyItem_VO[] m_objLisItemArr, bool m_blnUseCheckInterface, jalmeDor.Pacs.ValueObject.clsApplyRecord[] m_objTestItemArr, System.Collections.ArrayList p_arrCouponList, int p_intUsePointSum, System.Data.DataTable p_dtUserCard, System.Data.DataTable p_dtOrderInfo, decimal p_decCangetByuse, bool p_blnIsNewOrder);
		/// <summary>
		/// These save and update calls each take just one DataTable, whose columns are left to the
		/// service.
		/// </summary>
		long m_lngSaveReportImage(System.Data.DataTable p_dtReportImageInfo);
		long m_lngSaveHjalriria(string p_hjalririaName, out string hjalririaID);
		long m_lngSaveUserOpenId(System.Data.DataTable dtParam);
		long m_lngUpdateUserOpenId(System.Data.DataTable dtParam);
		/// <summary>
		/// The name comes before the ID, and both are strings.
		/// </summary>
		long m_lngUpdateVirtualPatientName(string name,string id);
        long m_lngSave_t_web_ydybjs(System.Data.DataTable dtParam);
    }
}
namespace jalmeDor.Lis.Print.Tool.Gui
{
	using jalmeDor.Base.ObjectGenerator;
	/// <summary>
	/// Two interfaces here point at different classes in the same Lis.Print.Tool.Svc.dll.
	/// </summary>
	[ComImport("Lis.Print.Tool.Svc.dll", "jalmeDor.Lis.Print.Tool.Svc.clsLisReportPrintQuery_Serv")]
	public interface Inf_clsLisReportPrintQuery_Serv
	{
		/// <summary>
		/// The group list comes back as an array of value objects, not a DataTable.
		/// </summary>
		long m_lngGetReportGroupList(string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsLisReportGroupInfo_VO[] p_objReportGroupArr);
		/// <summary>
		/// The bool confirmed flag sits between the application and the hjalriria ID, as in the
		/// other print-info queries below.
		/// </summary>
		long m_lngGetLisReportPrintInfo(string p_strApplication, bool p_blnConfirmed, string p_strHjalririaID, out System.Data.DataTable p_dtReportInfo);
		long m_lngGetMidLisReportPrintInfo(string p_strApplicationID, bool p_blnConfirmd, string p_strHjalririaID, out System.Data.DataTable p_dtReportInfo);
		long m_lngGetLisResultPrintInfo(string p_strApplicationID, bool p_blnConfirmed, string p_strHjalririaID, out System.Data.DataTable p_dtCheckResult);
		/// <summary>
		/// This overload has one more string than the one above, placed before the hjalriria ID.
		/// With strings filling most slots, adding or dropping a single argument quietly switches
		/// overloads.
		/// </summary>
		long m_lngGetLisResultPrintInfo(string p_strApplicationID, bool p_blnConfirmed, string p_strSQLCheckResult, string p_strHjalririaID, out System.Data.DataTable p_dtCheckResult);
		/// <summary>
		/// Unlike m_lngGetLisResultPrintInfo, this has no confirmed flag.
		/// </summary>
		long m_lngGetMidLisResultPrintInfo(string p_strApplicationID, string p_strHjalririaID, out System.Data.DataTable p_dtResult);
		long m_lngGetLisResultPrintInfoByAppUnitID(string p_strApplicationID, string p_strAppUnitID, bool p_blnConfirmed, string p_strHjalririaID, out System.Data.DataTable p_dtCheckResult);
		/// <summary>
		/// Same pattern as the result query pair above: the extra string goes just before the
		/// hjalriria ID.
		/// </summary>
		long m_lngGetLisResultPrintInfoByAppUnitID(string p_strApplicationID, string p_strAppUnitID, bool p_blnConfirmed, string p_strSQLCheckResult, string p_strHjalririaID, out System.Data.DataTable p_dtCheckResult);
		/// <summary>
		/// Two lookups share one out type: one is keyed by sample ID and the other by application
		/// ID.
		/// </summary>
		long m_lngGetApplicationReportInfoBySampleID(string p_strSampleID, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsLisApplyReportInfo_VO p_objResult);
		long m_lngGetApplicationReportInfoByApplicationID(string p_strApplicationID, string p_strHjalririaID, out jalmeDor.Lis.ValueObject.clsLisApplyReportInfo_VO p_objResult);
	}
	[ComImport("Lis.Print.Tool.Svc.dll", "jalmeDor.Lis.Print.Tool.Svc.clsLisReportPrint_Serv")]
	public interface Inf_clsLisReportPrint_Serv
	{
		/// <summary>
		/// Takes only the application ID, with no hjalriria ID.
		/// </summary>
		long m_lngWriteReportPrintState(string p_strAPPLICATION_ID);
	}
}
namespace jalmeDor.Opd.Base.Gui
{
	using jalmeDor.Base.ObjectGenerator;
	[ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_DataBaseMessageSender")]
	public interface Inf_clsSvc_DataBaseMessageSender
	{
		/// <summary>
		/// The int operation type sits between the message type and the hjalriria ID, and the
		/// message value comes last.
		/// </summary>
		long AddMsg_SynchroTransmitter(string p_strMsgType, int p_intOpType, string p_strHjalririaID, string p_strMsgValue);
	}
	[ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_Invoice_Query")]
	public interface Inf_clsSvc_Invoice_Query
	{
		/// <summary>
		/// The int type sits between the employee ID and the hjalriria ID, and the invoice number
		/// comes back through out.
		/// </summary>
		long m_lngGetOperInvoNO(string p_strOpEmpId, int p_intType, string p_strHjalririaID, out string p_strInvoNo);
		/// <summary>
		/// Returns bool directly, so there is no long code and no out value to inspect.
		/// </summary>
		bool m_blnCheckInvoice(string strInvoiceNo, string p_strHjalririaID);
		long m_lngGetRepeatPrintInvoiceNo(string p_strHjalririaId, int p_intType, string p_strSeqId, string p_strOldInvoiceNo, out string p_strRePrintInvoiceNo);
		/// <summary>
		/// The out table comes before the int type ID, so the type is the final argument.
		/// </summary>
		long m_lngGetEmpCurrInvoNoScope(string p_strHjalririaId, string p_strEmpId, out System.Data.DataTable p_dtRecord, int p_intTypeId);
		/// <summary>
		/// The employee ID comes first here, while m_lngGetEmpCurrInvoNoScope takes the hjalriria
		/// ID first.
		/// </summary>
		long m_lngGetAssignToEmpInvoRange(string p_strEmpId, string p_strHjalririaID, out System.Data.DataTable p_dtbRecord);
	}
	[ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_Invoice_Update")]
	public interface Inf_clsSvc_Invoice_Update
	{
		long m_lngSaveCurrInvoiceNo(string p_strOpEmpId, string p_strInvoiceNo, int p_intType, string p_strHjalririaID);
		/// <summary>
		/// The range limits are strings. Comparing them as text orders "9" after "10".
		/// </summary>
		long m_lngSaveEmpCurrInvoNoScope(string p_strHjalririaId, string p_strEmpID, string p_strMinNo, string p_strMaxNo, int p_intTypeId);
		/// <summary>
		/// The old and new invoice numbers are adjacent strings, followed by the operator ID.
		/// </summary>
		long m_lngSaveRepeatPrintInoviceNo(string p_strHjalririaId, int p_intType, string p_strSeqId, string p_strOldInvoiceNo, string p_strNewInvoiceNo, string p_strOpEmpId);
	}
	[ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_OpdPublic_Query")]
	public interface Inf_clsSvc_OpdPublic_Query
	{
		/// <summary>
		/// Three arguments select this overload, which returns a table. The four-argument form
		/// below takes a key and returns one value through ref.
		/// </summary>
		long m_lngGetLocalSetting(string p_strIP, string p_strHjalririaID, out System.Data.DataTable p_dtRecord);
		/// <summary>
		/// p_strVal is ref, so the caller must assign it before the call. It holds whatever is
		/// there after the call returns.
		/// </summary>
		long m_lngGetLocalSetting(string p_strIP, string p_strKey, string p_strHjalririaID, ref string p_strVal);
		long m_lngCheckNO(string strNO, string p_strHjalririaID, out System.Data.DataTable dt);
		/// <summary>
		/// The out table is the first parameter, ahead of the employee number.
		/// </summary>
		long m_lngGetempinfo(out System.Data.DataTable dtRecord, string empno, string p_strHjalririaID);
		long m_lngGetRecipeInfo(string p_strREGISTERNO, string strRegisterDate, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsRegisterRecipe_VO objRecipe);
		long m_lngFindPatient(string p_strName, string p_strSex, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
		/// <summary>
		/// Returns the Dictionary directly, with no long status.
		/// </summary>
		System.Collections.Generic.Dictionary<string, string> m_dictGetHjalririaList(string p_strHjalririaID);
		long m_lngGetOPDoctor(string p_strHjalririaId, string p_strDeptId, out jalmeDor.Opd.ValueObject.clsEmployeeVO[] p_objEmpArr);
		long m_lngGetAllEmp(string strHjalririaId, out jalmeDor.Opd.ValueObject.clsEmployeeVO[] p_objEmpArr);
		long m_lngGetOpDept(string p_strHjalririaId, out System.Data.DataTable p_dtbDept);
		long m_lngFindModeName(string p_strFullClassName, string p_strOpeWay, string p_strHjalririaID, out string p_strFormName);
		long m_lngGetAllUsageType(string p_strHjalririaID, out System.Data.DataTable dtResult);
		long m_lngGetOwnOpDeptByEmpId(string p_strEmpId, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsDepartmentVO[] p_objDeptArr);
		/// <summary>
		/// The out table sits between the hjalriria ID and the trailing strExpen.
		/// </summary>
		long m_mthMedstoreInfo(string p_strHjalririaId, out System.Data.DataTable dt, string strExpen);
		/// <summary>
		/// Fills two strings through out, in this order: hjalriria identifier, then institute
		/// identifier.
		/// </summary>
		long m_lngGetPatientPayTypeIden(string p_strHjalririaID, out string p_strHjalririaIden, out string p_strInstituteIden);
		/// <summary>
		/// Returns the decimal directly. The ID precedes the patient type ID, and both are strings.
		/// </summary>
		decimal m_mthGetDiscountByID(string ID, string PatientTypeID, string p_strHjalririaID);
		long m_lngGetQuota(int Type, string ID, string p_strTechnicalRank, string p_strHjalririaID, out decimal decQuota);
		/// <summary>
		/// Two ints and a bool lead: quota type, recipe type, quota flag. Then come the ID, the
		/// rank and the hjalriria ID before the out decimal.
		/// </summary>
		long m_lngGetGovQuota_sollavio(int p_intQuotaType, int p_intRecipeType, bool p_blnIsQuota_Q, string ID, string p_strTechnicalRank, string p_strHjalririaID, out decimal decQuota);
		/// <summary>
		/// Takes a List of ICD codes and answers with a bool.
		/// </summary>
		bool m_blnIsGovQuotaMb_sollavio(System.Collections.Generic.List<string> p_lstQuotaMbIcdCode, string p_strHjalririaID);
		long m_lngGetPayTypeScale(string ID, string p_strHjalririaID, out decimal decScale);
		long m_lngGetBloodDept(string p_strHjalririaId, string p_strOperID, out System.Data.DataTable p_dtRecord);
		/// <summary>
		/// The two outs come before the enum, bool and hjalriria ID. The enum and the string both
		/// carry a hjalriria.
		/// </summary>
		long m_lngGetAllRecipePrintData(string p_strRecipeID, out jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO p_objRecipeDetail, out jalmeDor.Opd.ValueObject.clsRecipeType_VO p_objRecType, jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, bool p_blnGetPsResult, string p_strHjalririaID);
		long m_lngGetRecipeTypeInfo(string m_strRecipeID, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsRecipeType_VO m_objRTVO);
		long m_lngGetInfectAliasInfo(string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetInfectDict(string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetICD10ByInfectcode(string deacode, string p_strHjalririaID, out System.Data.DataTable dt);
		/// <summary>
		/// The _GYJM and _GYZG variants below share this exact shape and differ only in name.
		/// </summary>
		long m_lngGetICD10ByDeacode(string deacode, string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetICD10ByDeacode_GYJM(string deacode, string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetICD10ByDeacode_GYZG(string deacode, string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetYBSpeciaTypeDisease(string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetYBSpeciaTypeDisease_GYJM(string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetYBSpeciaTypeDisease_GYZG(string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetYBSpeciaTypeDiseaseByICD10(string icd10_id, string p_strHjalririaID, out System.Data.DataTable dt);
		long m_lngGetYBSpecChargeItemByDeacode(string deacode, string p_strHjalririaID, out System.Data.DataTable dt);
		/// <summary>
		/// This overload adds a principal before the hjalriria ID. The other m_mthMedstoreInfo is
		/// chosen when none is passed.
		/// </summary>
		long m_mthMedstoreInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaId, out System.Data.DataTable dt, string strExpen);
		long m_mthGetChangePriceInfo(string strID, string p_strHjalririaID, out System.Data.DataTable dt, string strEx);
		/// <summary>
		/// The flag is typed string despite its int prefix.
		/// </summary>
		long m_lngFindChargeItemEXTypeListByFlag(System.Security.Principal.IPrincipal p_objPrincipal, string intFlag, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsChargeItemEXType_VO[] objResult);
		long m_lngRelationInfo(string p_strHjalririaID, out System.Data.DataTable dt);
		/// <summary>
		/// Both this and m_mthGetMaxRecipeID return their value through a ref string the caller
		/// must initialise.
		/// </summary>
		long m_mthGetRegisterMoney(string m_strRegisterID, string p_strHjalririaID, ref string m_strRegisterMoney);
		long m_mthGetMaxRecipeID(string m_strRegisterID, string p_strHjalririaID, ref string m_strMaxRecipeID);
		/// <summary>
		/// Returns a pass flag and a message through two outs, and the item ID follows the
		/// hjalriria ID.
		/// </summary>
		long m_lngCheckPSMedIsPassed(string p_strPatientId, string p_strHjalririaID, string p_strItemId, string p_strUsageId, out bool p_blnIsPassed, out string p_strMsg);
	}
	[ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_OpdPublic_Update")]
	public interface Inf_clsSvc_OpdPublic_Update
	{
		/// <summary>
		/// Adding takes a value object, while deleting takes the IP and key strings also used by
		/// m_lngGetLocalSetting.
		/// </summary>
		long m_lngAddLocalSetting(jalmeDor.Opd.ValueObject.clsLocalSetting_VO p_objLocalSettingVO, string p_strHjalririaID);
		long m_lngDelLocalSetting(string p_strIP, string p_strKey, string p_strHjalririaID);
	}
	[ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_PatientBasicInfo_Query")]
	public interface Inf_clsSvc_PatientBasicInfo_Query
	{
		/// <summary>
		/// The principal comes first, as in the other principal-taking queries.
		/// </summary>
		long m_lngGetPatType(System.Security.Principal.IPrincipal objPri, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsPatientType_VO[] clsResult);
		/// <summary>
		/// The hjalriria ID comes last, after the out table, unlike most queries in this contract.
		/// </summary>
		long m_lngGetDefaultDept(string strEmpID, out System.Data.DataTable dtRecord, string strHosID);
		/// <summary>
		/// Like m_lngGetDefaultDept, the hjalriria ID (strHosID) comes after the out array.
		/// </summary>
		long m_lngGetOPDeptListByDate(System.Security.Principal.IPrincipal p_objPrincipal, string strDate, string strPerio, out jalmeDor.Opd.ValueObject.clsDepartmentVO[] objDep, string strHosID);
		long m_lngGetOPDoctorList(System.Security.Principal.IPrincipal p_objPrincipal, string strDate, string strPerio, string strDepID, string strRegType, out jalmeDor.Opd.ValueObject.clsEmployeeVO[] objDoctor, string strHosID);
		/// <summary>
		/// The bool register-only flag leads, and strType and strHosID follow the out table.
		/// </summary>
		long m_lngGetRegisterInfoByCard(bool p_blnIsRegisterOnly, string strCardID, out System.Data.DataTable dtbResult, string strType, string strHosID);
		/// <summary>
		/// Takes a query string and no hjalriria ID at all.
		/// </summary>
		long m_lngGetPatientInfoByAny(string strSQL, out System.Data.DataTable dtbResult);
		/// <summary>
		/// The bool flag is the last argument, after the out table.
		/// </summary>
		long m_lngGetPatientInfoByCardID(string strCardID, string p_strHjalririaID, out System.Data.DataTable dtbResult, bool flag);
		long m_lngGetTodayRegInfoByCardNo(bool p_blnIsRegisterOnly, string p_strCardNo, out System.Data.DataTable p_dtResult, string strHosID);
		/// <summary>
		/// Shares the shape of m_lngGetTodayRegInfoByCardNo and differs only by the _Obdatix
		/// suffix.
		/// </summary>
		long m_lngGetTodayRegInfoByCardNo_Obdatix(bool p_blnIsRegisterOnly, string p_strCardNo, out System.Data.DataTable p_dtResult, string strHosID);
		long m_lngGetYbTbRegisterDiag_Obdatix(string p_strRegisterId, string p_strPayTypeId, string p_strHjalririaID, out string p_strYbTbRegisterDiag);
		/// <summary>
		/// The charge count comes back as an out int.
		/// </summary>
		long m_lngChargeTimesByPatientID(string strPatientID, string p_strHjalririaID, out int p_intChargeTimes);
		long m_lngGetPatientInfoByRegNoAndRegDate(string strRegisterNo, string strRegisterDate, string p_strHjalririaID, out System.Data.DataTable dtbResult);
		long m_lngGetPatientInfoByName(bool p_blnIsRegisterOnly, string strPatientName, out System.Data.DataTable dtbResult, string strHosID);
		/// <summary>
		/// The out table is first, and the pay flag comes last, after the hjalriria ID.
		/// </summary>
		long m_lngGetPatinetTypeByCondition(out System.Data.DataTable dt, string paytypeno, string p_strHjalririaID, string payflag);
		long m_lngGetDiagDocNotCurrentDoc(string p_strRegisterId, string p_strCurrentDocId, string p_strHjalririaID, string p_strNurseRoleName, out System.Data.DataTable p_dtbResult);
		/// <summary>
		/// Returns bool directly.
		/// </summary>
		bool m_blnCheckIsXldAllFree(string p_strPatientId, string p_strHjalririaID);
		long m_lngGetPatientCardId(string p_strBankCardNo, string p_strHjalririaID, out System.Data.DataTable dtResult);
	}
}
namespace jalmeDor.Opd.Call.Led.Gui
{
	using jalmeDor.Base.ObjectGenerator;
	[ComImport("Opd.Call.Led.Svc.dll", "jalmeDor.Opd.Call.Led.Svc.clsSvc_CallLed_Query")]
	public interface Inf_clsSvc_CallLed_Query
	{
		/// <summary>
		/// Returns the DataTable directly rather than through out.
		/// </summary>
		System.Data.DataTable m_dtbAreaDoc(string p_strAreaId, string p_strHjalririaID);
		/// <summary>
		/// The _HY form adds a hjalriria ID, and m_dtbGetWaitPatient below omits it.
		/// </summary>
		System.Data.DataTable m_dtbGetWaitPatient_HY(System.Collections.Generic.List<string> p_lstEmpId, bool p_blnSortBySort, string p_strHjalririaID);
		System.Data.DataTable m_dtbGetWaitPatient(System.Collections.Generic.List<string> p_lstEmpId, bool p_blnSortBySort);
		/// <summary>
		/// These YX and GY planning calls take no hjalriria ID.
		/// </summary>
		long m_lngGetPlanForYX(string p_strDeptID, out jalmeDor.Opd.ValueObject.clsDoctorPlanFoxYX_VO[] p_objResult);
		long m_lngGetPatientListForYX(string p_strDoctorID, string p_strTime, out System.Data.DataTable p_dtbResult);
		long m_lngGetPlanForGY(string p_strAreaId, out System.Collections.Generic.List<jalmeDor.Opd.ValueObject.clsDoctorPlanFoxYX_VO> p_lstResult);
		/// <summary>
		/// Takes a plan value object and an int row count, not an ID string.
		/// </summary>
		long m_lngGetPatientListForGY(jalmeDor.Opd.ValueObject.clsDoctorPlanFoxYX_VO p_objDocVO, int p_intRowNum, out System.Data.DataTable p_dtbResult);
		long m_lngGetCallInfo(string p_strScreenNum, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
		System.Data.DataTable m_dtbDoctorInfo(string strDoctorCode, string p_strHjalririaID);
		/// <summary>
		/// p_strOP sits between the doctor ID and the hjalriria ID.
		/// </summary>
		long m_lngGetPatientList(string p_strDoctorID, string p_strOP, string p_strHjalririaID, out System.Data.DataTable p_dtbResult);
	}
}
namespace jalmeDor.Opd.Charge.Gui
{
	using jalmeDor.Base.ObjectGenerator;
	[ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsOPCharge")]
	public interface Inf_clsOPCharge
	{
		/// <summary>
		/// Every amount is a string. The hjalriria ID (p_strHosID) comes first, and the result text
		/// returns through out.
		/// </summary>
		long lngPayBillTrade(string p_strHosID, string p_strCFID, string p_strZJE, string p_strJZJE, string p_strZFJE, string p_strZFFS, out string strOutMessage);
	}
	[ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_ChargeCheck_Query")]
	public interface Inf_clsSvc_ChargeCheck_Query
	{
		long m_lngGetChargeByPatCardID(System.Security.Principal.IPrincipal objPri, string p_strPatCardID, string p_strHjalririaId, out System.Data.DataTable dtPayment);
		/// <summary>
		/// The hjalriria ID follows the principal. Two out tables come last, the records and then
		/// the payments.
		/// </summary>
		long m_lngGetChargeByDate(System.Security.Principal.IPrincipal objPri, string p_strHjalririaId, string strDateStart, string strDateEnd, int intType, string p_strCondition, string p_strStratNum, string p_strEndNum, out System.Data.DataTable dt, out System.Data.DataTable dtPayment);
		/// <summary>
		/// This matches m_lngGetChargeByDate with empid inserted between the condition and the
		/// start number.
		/// </summary>
		long m_lngGetChargeByempid(System.Security.Principal.IPrincipal objPri, string p_strHjalririaId, string strDateStart, string strDateEnd, int intType, string p_strCondition, string empid, string p_strStratNum, string p_strEndNum, out System.Data.DataTable dt, out System.Data.DataTable dtPayment);
		/// <summary>
		/// Same signature as m_lngGetOpDept in the OpdPublic query contract.
		/// </summary>
		long m_lngGetOpDept(string p_strHjalririaID, out System.Data.DataTable p_dtbDept);
		/// <summary>
		/// The other m_lngGetOPDoctor contract takes the hjalriria ID first and the department ID
		/// second; this one takes them the other way round. Both are strings, so using the other
		/// contract's order compiles.
		/// </summary>
		long m_lngGetOPDoctor(string p_strDeptId, string p_strHjalririaID, out System.Data.DataTable dtbTemp);
		long m_lngGetPatientPayType(string p_strHjalririaID, out System.Data.DataTable p_dtbPayType);
		/// <summary>
		/// Unlike m_lngGetPatientCardId in the PatientBasicInfo contract, this takes no hjalriria
		/// ID.
		/// </summary>
		long m_lngGetPatientCardID(string p_strBankCardNo, out System.Data.DataTable dtResult);
	}
}
