/*
 * Serializable record of one department duty entry: a sequence, a type, a weekday, a work time, a
 * remark and a second department ID and name pair.
 */
using System;

namespace jalmeDor
{
	namespace Med
	{
		namespace ValueObject
		{ 
			/// <summary>
			/// 科室职责信息
			/// </summary> 
			[Serializable]
			public class clsMedDeptDuty_VO:  jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 

				#region 数据成员 
				/// <summary>
				/// An int starting at 0, so it takes numbers, not text.
				/// </summary>
				public		int			m_strSeq= 0;
				public		int			m_intTypeID = 0;
				public		string		m_strDeptID = "";
				public		string		m_strDeptName = "";
				public		int			m_intWeekDay = 0;
				public		string		m_strWorkTime = "";
				public		string		m_strRemark = "";

				public		string		m_strObjectDeptID = "";
				public		string		m_strObjectDeptName = "";
				#endregion
            
                
			}
		}
	}
}
