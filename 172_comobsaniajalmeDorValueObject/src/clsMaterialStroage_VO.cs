/*
 * Serializable record holding a storage id and name together with its type id and type name. All
 * are strings, and the constructor leaves them null.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialStroage_VO 库房基本属性
	/// </summary>
	[Serializable]
	public class clsMaterialStroage_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATERIALSTORAGEID_CHR;			//库房ID
		public string m_strMATERIALSTORAGENAME_VCHR;		//库房名称
		public string m_strMATSTORAGETYPEID_CHR;			//库房类型ID
		public string m_strMATSTORAGETYPENAME_CHR;			//库房类型名称

		public clsMaterialStroage_VO()
		{
		}
	}
}
