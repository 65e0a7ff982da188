using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsm_MatName ,得到das入库耗材表cl_store的字段信息并封装到此对象
	/// </summary>
	[Serializable]
	public class m_MatID_VO:clsJALMEDOR_BaseVO
	{
		
		//--- 変数定義------------------------------//
		public string m_strMATERIALID_CHR;		// 耗材ID
		public string m_strMATERIALNAME_VCHR;	//耗材名称
		public string m_strUNITID_CHR;			//单位ID
		public string m_strUNIT_CHR;			//单位名称
		public string m_strSYSLOTNO_CHR;		//系统批号
		public double m_dbUNITPRICE_MNY;		//零售单件
		/// <summary>
		/// Stock is a double, while order and check rows use int quantities. An explicit cast from
		/// this to int drops the fraction, e.g. 2.7 becomes 2.
		/// </summary>
		public double  m_dbTOLQTY_MNY;			//库存数量
 
		
		public m_MatID_VO()
		{ 
			
		}
	}
}
