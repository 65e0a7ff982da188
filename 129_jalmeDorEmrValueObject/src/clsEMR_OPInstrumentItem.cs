using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     手术器械类别对象
	[Serializable]
	public class clsEMR_OPInstrumentItem
	{
		//
		// 摘要:
		//     手术器械对象
		public clsEMR_OPInstrument_Dict m_objOPInstrumentInfo;
	
		//
		// 摘要:
		//   手术前
		public string m_strBeforeOP ="&#xf0fe;";
	
		//
		// 摘要:
		//   体腔脏器
		public string m_strCavityOrgans ="";

		//
		// 摘要:
		//   关腔后
		public string m_strBeforeClose ="";

		//
		// 摘要:
		//   缝合皮肤后
		public string m_strAfterClose ="";
	}
}
