using System;

namespace jalmeDor.Emr.ValueObject
{
	/// <summary>
	/// Summary description for clsIcuAcad_PostPartumContentValueContentDataInfo.
	/// </summary>
    [Serializable]
    public class clsIcuAcad_PostPartumContentValueContentDataInfo:clsTransDataInfo
	{
		/// <summary>
		/// 详细数据
		/// </summary>
		public clsPostPartumArr[] m_objPostPartumValues;
		/// <summary>
		/// Not initialized, so it is null until assigned, like m_objPostPartumValues.
		/// </summary>
		public clsPostPartumManno_Value m_objMannoValue;
	}
}
