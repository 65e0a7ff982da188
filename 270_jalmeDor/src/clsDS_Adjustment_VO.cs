/*
 * Header record of a price adjustment form, holding identifiers, dates and the people who created,
 * checked and posted it, with each person kept as both an ID and a name. Fields are public and
 * serializable, and there are no methods.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor
{
	namespace Med
	{ 
		namespace ValueObject
		{ 

			/// <summary>
			/// 门诊药房的调价表信息
			/// </summary> 
			[Serializable]
			public class clsDS_Adjustment_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 
				#region 数据成员
                public long m_lngSERIESID_INT = 0;	//流水号
                public string m_strADJUSTPRICEID_VCHR = string.Empty;	//调价单号
                public DateTime m_dtmADJUSTPRICEDATE_DAT = DateTime.MinValue;	//调价日期
                public DateTime m_dtmNEWDATE_DAT = DateTime.MinValue;	//新价生效日期
                /// <summary>
                /// Starts at 1 rather than 0, so a newly built header already has form state 1.
                /// </summary>
                public int m_intFORMSTATE_INT = 1;	//单据状态
                public string m_strCREATORID_CHR = string.Empty;	//制表人ID
                public string m_strCreatorName = string.Empty;	//制表人姓名
                public string m_strEXAMERID_CHR = string.Empty;	//审核人Id
                public string m_strEXAMERName = string.Empty;	//审核人姓名
                public string m_strINACCOUNTID_CHR = string.Empty;	//入账人
                public string m_strINACCOUNTName = string.Empty;	//入账人姓名
                public DateTime m_dtmEXAMDATE_DAT = DateTime.MinValue;	//审核日期
                public DateTime m_dtmINACCOUNTDATE_DAT = DateTime.MinValue;	//入账日期
                public string m_strCOMMENT_VCHR = string.Empty;	//备注

                private List<clsDS_Adjustment_Detail> m_objDSAdjustmentDeTailList = null;
                /// <summary>
                /// A long kept separate from m_lngSERIESID_INT; nothing here links the two, so
                /// whoever fills the object sets each one.
                /// </summary>
                public long m_lngMSSERIESID_INT = 0;	//药剂科的流水号	  
				#endregion
			}
		}
	}
}
