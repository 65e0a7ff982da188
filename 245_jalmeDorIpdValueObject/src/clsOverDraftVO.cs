using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 病人透支信息VO
	/// </summary>
	[Serializable]
	public class clsOverDraftVO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 本次透支金额
		/// </summary>
		public decimal m_dcmOverDraft;

		/// <summary>
		/// 住院号
		/// </summary>
		public string m_strInpatientNo = string.Empty;

		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strPateintName = string.Empty;

		/// <summary>
		/// 床号
		/// </summary>
		public string m_strBedNo = string.Empty;

		/// <summary>
		/// 性别
		/// </summary>
		public string m_strSex = string.Empty;

		/// <summary>
		/// 年龄
		/// </summary>
		public string m_strAge = string.Empty;

		/// <summary>
		/// 经治医师
		/// </summary>
		public string m_strCaseDoctor = string.Empty;

		/// <summary>
		/// 费用类别 自费/医保
		/// </summary>
		public string m_strChargeType = string.Empty;

		/// <summary>
		/// 预交金
		/// </summary>
		public decimal m_dcmPrepay = 0.0M;

		/// <summary>
		/// 病人总计费金额
		/// </summary>
		public decimal m_dcmTotalMoney = 0.0M;

		/// <summary>
		/// 病人余额
		/// </summary>
		public decimal m_dcmRemain = 0.0M;

		/// <summary>
		/// 挂号ID
		/// </summary>
		public string m_strRegisterID = string.Empty;

		/// <summary>
		/// 负责人
		/// </summary>
		public string m_strGuarantor = string.Empty;

		/// <summary>
		/// 本次申请透支备注
		/// </summary>
		public string m_strOverDraftNote = string.Empty;

		/// <summary>
		/// 查询条件：开始时间
		/// </summary>
		public DateTime m_dtmBegin = System.DateTime.MinValue;

		/// <summary>
		/// 查询条件：结束时间
		/// </summary>
		public DateTime m_dtmEnd = System.DateTime.MaxValue;

		/// <summary>
		/// 整体操作员
		/// </summary>
		public string m_strOperator = string.Empty;

		/// <summary>
		/// 开始操作员
		/// </summary>
		public string m_strStartOperator = string.Empty;

		/// <summary>
		/// 终止操作员
		/// </summary>
		public string m_strStopOperator = string.Empty;

		/// <summary>
		/// 整体状态
		/// </summary>
		public int m_intStatus = 1;

		/// <summary>
		/// 透支类型 1:透支15天以上 0 :透支15天以下
		/// </summary>
		public int m_intOverDraftKind;
	}
}
