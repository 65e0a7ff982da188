using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药品类型VO
    /// </summary>
    [Serializable]
    public class clsMedicineSTDCAT : clsJALMEDOR_BaseVO
    {

        /// <summary>
		/// 药品编码类型流水号
		/// </summary>
		public string m_strMEDICINESTDCATID_CHR;
			
        /// <summary>
        /// 父级流水号
        /// </summary>
		public string m_strPMEDICINESTDCATID_CHR;

        /// <summary>
        /// 药品编码类型名称
        /// </summary>
		public string m_strMEDICINESTDCATNAME_VCHR;
		
        /// <summary>
        /// 是否最底层
        /// </summary>
		public int m_intLEVEL_INT;
				
        /// <summary>
        /// 药品编码类型英文名称
        /// </summary>
		public string m_strMEDICINESTDCATENAME_VCHR;
    }
}
