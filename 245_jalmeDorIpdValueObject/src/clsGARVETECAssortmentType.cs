/*
 * Plain serializable record of an ID, a name and a search code, and unlike most types here it has
 * no base class.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	#region 中医司药药品类型

	/// <summary>
	/// GARVETEC_AssortmentType 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsGARVETECAssortmentType
	{
		public	string m_strAssortmentID="";
		public	string m_strAssortmentName="";
		public	string m_strSearchCode="";
	}

    #endregion
}
