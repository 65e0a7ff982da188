using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     产科5、产科后病区数据交换对象
	[Serializable]
	public class clsPostpartumArea_DataInfo: clsTransDataInfo
	{
		//
		// 摘要:
		//   记录集合
		public clsPostpartumArea_VO[] m_objRecordArr;
		//
		// 摘要:
		//   明细集合
		public clsPostpartumArea_VO[] m_objDetailArr;
	}
}
