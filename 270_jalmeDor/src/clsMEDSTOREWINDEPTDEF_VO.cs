/*
 * Serializable triple of store ID, window ID and department ID, all three null until assigned.
 */
using System;

namespace jalmeDor
{
	namespace Med
	{
		namespace ValueObject
		{ 
			/// <summary>
			/// 药房窗口对应科室的定义
			/// </summary> 
			[Serializable]
			public class clsMEDSTOREWINDEPTDEF_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 
				#region 数据成员 
				public string m_strMEDSTOREID_CHR;
				public string m_strWINDOWID_CHR;
				public string m_strDEPTID_CHR;       
				#endregion
            
                
			}
		}
	}
}
