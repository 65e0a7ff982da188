using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsEmployeeVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsEmployeeVO : clsPersonVO
	{
		/// <summary>
		/// 职工ID
		/// </summary>
		public string strEmpID = null;
		/// <summary>
		/// 职工代号
		/// </summary>
		public string strEmpNO = null;

		/// <summary>
		/// 参加工作年月
		/// </summary>
		public string strBeginDate = null;

		/// <summary>
		/// 英文姓
		/// </summary>
		public string strFirstName = null;

		/// <summary>
		/// 英文名
		/// </summary>
		public string strLastName = null;

		/// <summary>
		/// 身份证号码
		/// </summary>
		public string strEmpIDCard  = null;

		/// <summary>
		/// 姓名拼音
		/// </summary>
		public string strPYCode = null;

		/// <summary>
		/// 所学专业
		/// </summary>
		public string strEducationalLevel = null;

		/// <summary>
		/// 技术职务
		/// </summary>
		public string strTechnicalRank = null;

		/// <summary>
		/// 外语能力
		/// </summary>
		public string strLanguageAbility = null;

		/// <summary>
		/// 关键业绩
		/// </summary>
		public string strExperience = null;

		/// <summary>
		/// 备注
		/// </summary>
		public string strRemark = null;

		/// <summary>
		/// 状态
		/// 1：在职
		/// 0：停用
		/// </summary>
		public int intStatus = 1;

		/// <summary>
		/// 停用时间
		/// </summary>
		public string strDeactiveDate = null;

		/// <summary>
		/// 简称
		/// </summary>
		public string strShortName = null;

		/// <summary>
		/// 所属科室ID
		/// </summary>
		public string strDEPTID_CHR = null;

		/// <summary>
		/// 操作员
		/// </summary>
		public string strOperatorID = null;

		/// <summary>
		/// 门诊医师的处方权限
		///		0：没有门诊医师的处方权限
		///		1：有门诊医师的处方权限
		/// </summary>
		public string strHasPrescriptionRight = "0";
		/// <summary>
		/// 门诊医师的精神麻醉类药物处方权限
		///		0：没有门诊医师的精神麻醉类药物处方权限
		///		1：有门诊医师的精神麻醉类药物处方权限
		/// </summary>
		public string strHasPsychosisPrescriptionRight = "0";
		/// <summary>
		/// 门诊医师的麻醉剂处方权限
		///		0：没有门诊医师的麻醉剂处方权限
		///		1：有门诊医师的麻醉剂处方权限
		/// </summary>
		public string strHasOpiatePrescriptionRight = "0";
		/// <summary>
		/// 该医师是否是专家号医师
		///		0：不是
		///		1：是
		/// </summary>
		public string strIsExpert = "0";
		/// <summary>
		/// 专家号的挂号费
		/// </summary>
		public string strExpertFee = null;
		/// <summary>
		/// 专家号是否是外聘专家
		///		0：不是
		///		1：是
		/// </summary>
		public string strIsExternalExpert = "0";
		/// <summary>
		/// A new employee starts with intStatus 1, the active state. Every prescription right and
		/// expert flag starts as "0". The flags are strings, not bools, and only "0" and "1" are
		/// documented; any other text is left to the reader to interpret. strExpertFee is also a
		/// string and starts null, so a fee must be parsed before any arithmetic.
		/// </summary>
		public clsEmployeeVO()
		{
		}
	}
}
