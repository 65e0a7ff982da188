/*
 * Declares the patient basic-information query contract. It covers patient types, default
 * departments, and departments and doctors by date and period. It also covers registration and
 * patient lookups by card, name, register number, bank card and phone. The identifier is named
 * p_strHjalririaID in some members and strHosID in others, and its position varies. Since
 * neighbouring arguments are also strings, swapped arguments still compile.
 * m_lngGetPatientInfoByAny is the only member without that identifier. The two
 * m_lngGetCardIDByPhone overloads differ only in their out type, string or DataTable, so the
 * variable passed selects the overload.
 */
namespace jalmeDor.Opd.Base.Gui
{
	using jalmeDor.Base.ObjectGenerator;
	using global::System.Data;
	using jalmeDor.Opd.ValueObject;

	/// <summary>
	/// 基本信息查询接口接口
	/// </summary>
	[ComImport("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_PatientBasicInfo_Query")]
	public interface Inf_clsSvc_PatientBasicInfo_Query
	{
		//==============================================
		// m_lngGetPatType
		//==============================================
		long m_lngGetPatType(System.Security.Principal.IPrincipal objPri, string p_strHjalririaID, out jalmeDor.Opd.ValueObject.clsPatientType_VO[] clsResult);

		//==============================================
		// m_lngGetDefaultDept
		//==============================================
		long m_lngGetDefaultDept(string strEmpID, out System.Data.DataTable dtRecord, string strHosID);

		//==============================================
		//  m_lngGetOPDeptListByDate
		//==============================================
		long m_lngGetOPDeptListByDate(System.Security.Principal.IPrincipal p_objPrincipal, string strDate, string strPerio, out jalmeDor.Opd.ValueObject.clsDepartmentVO[] objDep, string strHosID);

		//==============================================
		// m_lngGetOPDoctorList 根据挂号日期和挂号时段获取挂号医生
		//==============================================
		long m_lngGetOPDoctorList(System.Security.Principal.IPrincipal p_objPrincipal, string strDate, string strPerio, string strDepID, string strRegType, out jalmeDor.Opd.ValueObject.clsEmployeeVO[] objDoctor, string strHosID);

		//==============================================
		// m_lngGetRegisterInfoByCard 由卡号查找挂号信息
		//==============================================
		long m_lngGetRegisterInfoByCard(bool p_blnIsRegisterOnly, string strCardID, out global::System.Data.DataTable dtbResult, string strType, string strHosID);

		//==============================================
		// m_lngGetPatientInfoByAny
		// 查询病人信息
		//==============================================
		long m_lngGetPatientInfoByAny(string strSQL, out System.Data.DataTable dtbResult);

		//==============================================
		// m_lngGetPatientInfoByCardID
		// 按照病人卡号查询病人信息
		//==============================================
		long m_lngGetPatientInfoByCardID(string strCardID, string p_strHjalririaID, out System.Data.DataTable dtbResult, bool flag);

		//==============================================
		// m_lngGetTodayRegInfoByCardNo
		// 按卡号查找当天的挂号信息
		//==============================================
		long m_lngGetTodayRegInfoByCardNo(bool p_blnIsRegisterOnly, string p_strCardNo, out global::System.Data.DataTable p_dtResult, string strHosID);

		//==============================================
		// m_lngGetTodayRegInfoByCardNo_Obdatix
		// 按卡号查找当天和昨天的挂号信息
		//==============================================
		long m_lngGetTodayRegInfoByCardNo_Obdatix(bool p_blnIsRegisterOnly, string p_strCardNo, out System.Data.DataTable p_dtResult, string strHosID);

		//==============================================
		// m_lngGetYbTbRegisterDiag_Obdatix
		// 获取提别门诊登记的医保提别诊断
		//==============================================
		long m_lngGetYbTbRegisterDiag_Obdatix(string p_strRegisterId, string p_strPayTypeId, string p_strHjalririaID, out string p_strYbTbRegisterDiag);

		/// <summary>
		/// This is the only member here that returns a count, delivered through an out int.
		/// </summary>
		long m_lngChargeTimesByPatientID(string strPatientID, string p_strHjalririaID, out int p_intChargeTimes);

		/// <summary>
		/// The register date is passed as a string rather than a DateTime, so the interface does no
		/// type check on it.
		/// </summary>
		long m_lngGetPatientInfoByRegNoAndRegDate(string strRegisterNo, string strRegisterDate, string p_strHjalririaID, out System.Data.DataTable dtbResult);

		/// <summary>
		/// It shares the leading p_blnIsRegisterOnly flag with the card-based registration lookups,
		/// and takes the identifier last as strHosID.
		/// </summary>
		long m_lngGetPatientInfoByName(bool p_blnIsRegisterOnly, string strPatientName, out System.Data.DataTable dtbResult, string strHosID);

		/// <summary>
		/// The out DataTable comes first here, followed by paytypeno, the identifier and payflag.
		/// Positional calls must follow that order.
		/// </summary>
		long m_lngGetPatinetTypeByCondition(out System.Data.DataTable dt, string paytypeno, string p_strHjalririaID, string payflag);

		//==============================================
		// m_lngGetDiagDocNotCurrentDoc
		//==============================================
		long m_lngGetDiagDocNotCurrentDoc(string p_strRegisterId, string p_strCurrentDocId, string p_strHjalririaID, string p_strNurseRoleName, out System.Data.DataTable p_dtbResult);
		//==============================================

		//==============================================
		// m_blnCheckIsXldAllFree
		// 检查希疗等患者是否全部免费
		//==============================================
		bool m_blnCheckIsXldAllFree(string p_strPatientId, string p_strHjalririaID);

		//==============================================
		// m_lngGetPatientCardId
		// 由银行卡号取病人档案里的病人卡号
		//==============================================
		long m_lngGetPatientCardId(string p_strBankCardNo, string p_strHjalririaID, out DataTable dtResult);

		/// <summary>
		/// This member is spelled with a lowercase "by", so it is a separate member from the
		/// m_lngGetCardIDByPhone overloads. Its out DataTable precedes the identifier.
		/// </summary>
		long m_lngGetCardIDbyName(string p_strName, out global::System.Data.DataTable dt, string p_strHjalririaID);

		/// <summary>
		/// 根据电话号码返回病人卡号
		/// </summary>
		/// <param name="p_strPhoneID">电话号码</param>
		/// <param name="p_strCardID">病人卡号</param>
		long m_lngGetCardIDByPhone(string p_strPhoneID, string strName, string p_strHjalririaID, out string p_strCardID);
		/// <summary>
		/// 根据电话号码返回病人列表
		/// </summary>
		/// <param name="p_strPhone">电话号码</param>
		/// <param name="dtPats">病人列表</param>
		long m_lngGetCardIDByPhone(string p_strPhone, string strName, string p_strHjalririaID, out global::System.Data.DataTable dtPats);
	}
}
