/*
 * Header record of a price adjustment form, holding a store ID, a form number, dates, a type and a
 * state, and each person involved as both an ID and a name, with no methods.
 */
using System;
namespace jalmeDor
{
	namespace Med
	{ 
		namespace ValueObject
		{ 

			/// <summary>
			/// 药房调价表
			/// </summary> 
			[Serializable]
			public class clsMS_Adjustment_VO: jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 
				#region 数据成员
				public long m_lngSERIESID_INT = 0;	//系列号
				public string m_strSTORAGEID_CHR = string.Empty;	//药房ID
				public string m_strADJUSTPRICEID_VCHR = string.Empty;	//调价单号
				public DateTime m_dtmADJUSTPRICEDATE_DAT = DateTime.MinValue;	//调价日期
				public DateTime m_dtmNEWDATE_DAT = DateTime.MinValue;	//新价生效日期
				/// <summary>
				/// This field and the form state below both start at 1, so a header built without
				/// setting them already has type 1 and state 1.
				/// </summary>
				public int m_intFORMTYPE_INT = 1;	//单据类型
				public int m_intFORMSTATE_INT = 1;	//单据状态
				public string m_strCREATORID_CHR = string.Empty;	//制表人ID
                public string m_strCreatorName = string.Empty;       //制单人
				public string m_strEXAMERID_CHR = string.Empty;	//审核人Id
                public string m_strEXAMERName = string.Empty;       //审核人
				public string m_strINACCOUNTID_CHR = string.Empty;	//入账人
                public string m_strINACCOUNTName = string.Empty;       //入账人
				/// <summary>
				/// Both this date and the posting date start at DateTime.MinValue until assigned.
				/// </summary>
				public DateTime m_dtmEXAMDATE_DAT = DateTime.MinValue;	//审核日期
				public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;	//入账日期
                public string m_strCOMMENT_VCHR = string.Empty;	//备注
				#endregion
			}
		}
	}
}
