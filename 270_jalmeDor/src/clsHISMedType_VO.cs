/*
 * Serializable record of one drug classification entry, holding an ID, a name, lookup codes and a
 * parent ID.
 */
using System;


namespace jalmeDor
{
	namespace Med
	{
		namespace ValueObject
		{ 

			/// <summary>
			/// 【HIS药品分类字典表信息类】
			/// 功    能： 封装药品分类字典表信息类信息
			/// 项目名称：门诊划价系统
			/// </summary> 
			[Serializable]
			public class clsHISMedType_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
			{ 
				#region 数据成员 
				public string m_strPHARMAID_CHR;    
				public string m_strPHARMANAME_VCHR; 
				public string m_strASSISTCODE_VCHR;
				public string m_strPYCODE_VCHR;    
				public string m_strWBCODE_VCHR;    
				/// <summary>
				/// No string field here has an initializer, so each one, including this parent ID,
				/// is null until set.
				/// </summary>
				public string m_strPARENTID_CHR;            
				#endregion
            
                
			}
		}
	}
}
