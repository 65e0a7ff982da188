using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药品VO
    /// </summary>
    [Serializable]
    public class clsMEDICINESTD : clsJALMEDOR_BaseVO
    {
        /// <summary>
		/// 药品编号
		/// </summary>
		public string m_strMEDICINESTDID_CHR;
			
        /// <summary>
        /// 药品名称
        /// </summary>
		public string m_strMEDICINESTDNAME_VCHR;
		
        /// <summary>
        /// 药品英文名称
        /// </summary>
		public string m_strMEDICINESTDENAME_VCHR;

        /// <summary>
        /// 药品编码类型编号
        /// </summary>
		public string m_strMEDICINESTDCATID_CHR;
		
        /// <summary>
        /// 药品别称
        /// </summary>
		public string m_strALIASCN_VCHR;
				
        /// <summary>
        /// 药品英文别称
        /// </summary>
		public string m_strALIASEN_VCHR;

        /// <summary>
        /// 医院规格代码
        /// </summary>
		public string m_strUSERNO_CHR;
				
        /// <summary>
        /// 拼音码
        /// </summary>
		public string m_strPYCODE_CHR;

        /// <summary>
        /// 五笔码
        /// </summary>
		public string m_strWBCODE_CHR;
					
        /// <summary>
        /// 药品基本信息
        /// </summary>
		public string m_strBasicInfo;
		
        /// <summary>
        /// 备注
        /// </summary>
		public string m_strReMark;

    }
}
