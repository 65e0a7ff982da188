using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 病人类型值对象， 用于数据传网络传输
	/// </summary>
	[Serializable]
	public class clsPatientType_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 病人类型ID 
		/// </summary>
		public string m_strPayTypeID = null;
		/// <summary>
		/// 病人类型名称
		/// </summary>
		public string m_strPayTypeName = null;
		/// <summary>
		/// 备注
		/// </summary>
		public string m_strMemo = null;
		/// <summary>
		/// 折扣
		/// </summary>
		public decimal m_decDiscount = 1;
		/// <summary>
		/// 处方限金额
		/// </summary>
		public decimal m_decRecipeLimit = 0;
		/// <summary>
		/// 住院病床费限额
		/// </summary>
		public decimal m_decBedFeeLimit = 0;
		

		/// <summary>
		/// 病人类型编码
		/// </summary>
		public string m_strPayTypeNo = null;

        //vo和字符串转换，用于List显示
        public override string ToString()
        {
            // List controls show this text. It is null until m_strPayTypeName is set, because that
            // field starts null.
            return this.m_strPayTypeName;
        }

	}
}
