using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     手术器械对象
	[Serializable]
	public class clsEMR_OPInstrument_Dict
	{
		//
		// 摘要:
		//   器械ID
		public int m_intOPInstrumentID = -1;

		//
		// 摘要:
		//   排序ID
		public int m_intOrderID = -1;

		//
		// 摘要:
		//   器械名称
		public string m_strOPInstrumentName;

		//
		// 摘要:
		//   状态: 0-停用, 1-正常 
		public int m_intStatus;
	}
}
