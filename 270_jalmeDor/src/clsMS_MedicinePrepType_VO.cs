/*
 * Serializable record of a preparation type ID, name and type flag, all null until set.
 */
using System;


namespace jalmeDor
{
	namespace Med
	{ 
		namespace ValueObject
		{ 

			/// <summary>
			/// 药物制剂类别表
			/// </summary> 
			[Serializable]
			public class clsMS_MedicinePrepType_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 

				#region 数据成员
				public string m_strMedicinePrepTypeID;
				public string m_strMedicinePrepName;
				public string m_strTypeFlag;
			#endregion
			}
		}
	}
}
