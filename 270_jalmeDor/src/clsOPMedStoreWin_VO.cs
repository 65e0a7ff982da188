/*
 * Serializable record of one window: its store object, ID, name and several codes that start at
 * non-zero values.
 */
using System;

namespace jalmeDor
{
	namespace Med
	{
		namespace ValueObject
		{ 
			/// <summary>
			/// 门诊药房窗口信息值
			/// </summary> 
			[Serializable]
			public class clsOPMedStoreWin_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 
				
				/// <summary>
				/// Holds a clsMedStore_VO reference, so serializing this object also serializes
				/// that one whenever it is not null.
				/// </summary>
				public clsMedStore_VO               m_objMedStore = null;
				public string                       m_strWindowID = null;
				public string                       m_strWindowName = null;
				public int                          m_intWindowType = 2;
				public int                          m_intWorkStatus = 2;
				public string						m_strWinprop = "0";       
				public int							m_intHerbal = 0;
			}
		}
	}
}
