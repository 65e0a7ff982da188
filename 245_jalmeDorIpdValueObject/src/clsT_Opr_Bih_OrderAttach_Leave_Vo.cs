/*
 * Serializable leave record. It holds leave and register IDs, a type code, out area and bed, a
 * description, status flags, the handler and the handled time, plus display-name strings.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsT_Opr_Bih_OrderAttach_Leave_Vo : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// The raw fields have no initializer and start null. The six name strings start empty.
		/// </summary>
		public string m_strLEAVEID_CHR;

		public string m_strREGISTERID_CHR;

		/// <summary>
		/// 1：请假离院 2：自动离院
		/// </summary>
		public int m_intTYPE_INT;

		public string m_strOUTAREAID_CHR;

		public string m_strOUTBEDID_CHR;

		public string m_strDES_VCHR;

		/// <summary>
		/// 处理状态0=未处理1=已处理
		/// </summary>
		public int m_intPSTATUS_INT;

		public int m_intSTATUS_INT;

		public int m_intISACTIVE_INT;

		/// <summary>
		/// 处理人
		/// </summary>
		public string m_strACTIVEEMPID_CHR;

		/// <summary>
		/// 处理时间
		/// </summary>
		public string m_strACTIVEDATE_DAT;

		/// <summary>
		/// 请假离院 2：自动离院
		/// </summary>
		public string m_strTypeName = "";

		/// <summary>
		/// These display names sit beside the raw IDs and codes. Nothing here keeps the two in
		/// step.
		/// </summary>
		public string m_strOutAreaName = "";

		public string m_strOutBedNo = "";

		public string m_strPStatusName = "";

		public string m_strStatusName = "";

		public string m_strActiveEmpName = "";
	}
}
