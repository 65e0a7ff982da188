using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 药品库存明细]<br></br>
	/// </summary>
	[Serializable]
	public class clsMS_MedicineGross : clsJALMEDOR_BaseVO
	{
		#region V0变量定义
			/// <summary>
			/// 药品id
			/// </summary>
			public string m_strMedicineID = string.Empty;
		
			/// <summary>
			/// 实际数量num
			/// </summary>
			public double m_dblRealGross = 0;
		
			/// <summary>
			/// 可用数量num
			/// </summary>
			public double m_dblAvailaGross = 0;
		#endregion
	}

}
