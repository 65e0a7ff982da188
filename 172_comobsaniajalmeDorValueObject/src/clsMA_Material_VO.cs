using System;


namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMA_Material_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMA_Material_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Declares no fields of its own; it carries only what clsJALMEDOR_BaseVO defines.
		/// </summary>
		public clsMA_Material_VO()
		{
			
		}
		

		
	}
}
