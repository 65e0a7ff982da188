/*
 * Serializable link between a medicine store ID and an area ID, with creator, cancel, status and
 * ordering fields.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 药品库房配置实体
	/// </summary>
	[Serializable]
	public class clsMedStoreVsArea : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// No field has an initializer, so these strings start null rather than empty.
		/// </summary>
		public string m_strMEDSTOREID_CHR;

		public string m_strAREAID_CHR;

		public string m_strCreateID;

		public DateTime m_datCreateTime;

		public int m_intStatusINT;

		public string m_strCANCELERID_CHR;

		public DateTime m_datCANCEL_DAT;

		public int m_intORDER_INT;
	}
}
