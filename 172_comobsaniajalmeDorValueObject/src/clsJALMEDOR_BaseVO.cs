using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 所有VO对象基类
	/// The value objects of this namespace derive from it; it is the same base as
	/// jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO, [Serializable] and with no state of its own.
	/// </summary>
	[Serializable]
	public class clsJALMEDOR_BaseVO : global::jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public clsJALMEDOR_BaseVO()
		{
		}
	}
}
