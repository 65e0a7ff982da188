using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 库房VO
	/// The value objects of this namespace hold it in their m_objStorage field only; no code reads
	/// a member of it, so it has none of its own.
	/// </summary>
	[Serializable]
	public class clsStorage_VO : clsJALMEDOR_BaseVO
	{
		public clsStorage_VO()
		{
		}
	}
}
