using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药品禁忌
    /// </summary>
    [Serializable]
    public class clsMedicineTabu : clsJALMEDOR_BaseVO
    {
        /// <summary>
		/// 药品编号
		/// </summary>
		public string m_strMEDICINESTDID_CHR;

        /// <summary>
        /// 被禁药品编号
        /// </summary>
		public string m_strREFMEDICINESTDID_CHR;

        /// <summary>
        /// 被禁药品名称
        /// </summary>
		public string m_strREFMEDICINESTDNAME_CHR;
			
        /// <summary>
        /// 适用标志
        /// </summary>
		public int m_intAPPLICABILITYFLAG_INT;
		
        /// <summary>
        /// 备注
        /// </summary>
		public string m_strMEMO_VCHR;


    }
}
