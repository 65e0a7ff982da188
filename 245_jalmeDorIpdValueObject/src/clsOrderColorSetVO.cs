/*
 * Two settings records: clsOrderColorSetVO pairs an RGB colour with an order type and status code,
 * and clsMEDICINEPREPTYPE_VO names a dispensing type together with its flags.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsOrderColorSetVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsOrderColorSetVO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Each colour channel is a plain int, and nothing here limits it to the 0 to 255 range.
		/// </summary>
		public int m_intR=0;
		public int m_intG=0;
		public int m_intB=0;
		public int m_intType=0;//1、医嘱开始，医嘱转出，医嘱停止  //1 (开始,发药),(转出,自动处理),(停止,领药) 
                               //  2、药品与检验和检查，检验与检查操作之间的间隔时间表示
		public int m_intStatus=0;//医嘱状态
	}

}
namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 病区摆药单VO。
	/// </summary>
	[Serializable]
	public class clsMEDICINEPREPTYPE_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strMEDICINEPREPTYPE_CHR="";//摆药类型ID
		public string m_strMEDICINEPREPTYPENAME_VCHR="";//摆药类型名
		public int m_intFLAGA_INT=0;//临时标记
		public int m_intPIECEFLAG_INT=0;//拆零类型标记(1为独立，0为非独立)

		public override string ToString()
		{
			// ToString returns the type name, so anything that shows the object as text shows that
			// name, or an empty string if none was set.
			return m_strMEDICINEPREPTYPENAME_VCHR;
		}
	}
}
