/*
 * Serializable id and name pair of strings. The empty constructor leaves both null until a caller
 * sets them.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialStroageType_VO 库房类型
	/// </summary>
	[Serializable]
	public class clsMaterialStroageType_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATSTORAGETYPEID_CHR;
		public string m_strMATSTORAGETYPENAME_VCHR;

		public clsMaterialStroageType_VO()
		{
		}
	}
}
