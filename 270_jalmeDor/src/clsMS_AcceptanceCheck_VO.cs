/*
 * Holds the results of one acceptance check as public serializable fields: bid details, an
 * approval code, quality and result codes, and who performed the check.
 */
using System;


namespace jalmeDor
{
	namespace Med
	{ 
		namespace ValueObject
		{ 

            /// <summary>
			/// 验收单信息类
			/// </summary> 
			[Serializable]
			public class clsMS_AcceptanceCheck_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{
                #region 数据成员
                public int m_intBid=0;//是否中标 
                public string m_strBidCompany=string.Empty; //中标公司名称
                public string m_strBidCompanyName = string.Empty; //中标公司名称
                public string m_strApproveCode=string.Empty;//批准文号
                /// <summary>
                /// This field, the other quality and result codes, m_intBid and m_intGMPFlag are
                /// ints starting at 0, so an unset code and a real 0 look the same.
                /// </summary>
                public int m_intApparentQuality=0;//外观质量
                public int m_intPackQuality=0;//包装质量
                public int m_intExamResult=0;//验收结果
                public string m_strExamerID = string.Empty;//验收人ID
                public string m_strExamerName = string.Empty;//验收人
                public int m_intGMPFlag=0;//GMP标志
                public string m_strTrademark = string.Empty;//商品名       
                #endregion
            }
		}
	}
}
