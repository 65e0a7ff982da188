/*
 * Serializable record that ties a store, a drug, a batch, an inbound form and a document to an
 * expiry date and an inbound unit price.
 */
using System;


namespace jalmeDor
{
	namespace Med
	{ 
		namespace ValueObject
		{ 

			/// <summary>
			/// 药品账的主信息
			/// </summary> 
			[Serializable]
			public class clsMS_AccountMedicine_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 

				#region 数据成员
				public string m_strStorageID = string.Empty;	//药房ID
				public string m_strMedicineID = string.Empty;	//药品ID
				public string m_strLotNO = string.Empty;	//批号
				public string m_strInStorageID = string.Empty;	//入库单id
				public string m_strChittyID = string.Empty;	//单据id
				/// <summary>
				/// Starts at DateTime.MinValue until assigned, so an unset expiry date shows up as
				/// that value rather than as null.
				/// </summary>
				public DateTime m_dtmValidDate = DateTime.MinValue;	//有效期
				public double m_dblInPrice = 0;	//入库单价
				#endregion
            
                
			}
		}
	}
}
