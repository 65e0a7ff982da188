using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     新生儿出生记录数据对象
	[Serializable]
	public class clsNewChild_BorthRecord_DataInfo: clsTransDataInfo
	{
		//
		// 摘要:
		//   记录集合
		public clsNewChild_BorthRecordVO[] m_objRecordArr;
		//
		// 摘要:
		//   明细集合
		public clsNewChild_BorthRecordVO[] m_objDetailArr;
	}
}
