using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 疾病禁忌
    /// </summary>
    [Serializable]
    public class clsDiseaseTabu : clsJALMEDOR_BaseVO
    {
        /// <summary>
		/// 药品编号
		/// </summary>
		public string m_strMEDICINESTDID_CHR;
			
        /// <summary>
        /// 适用标志
        /// </summary>
		public int m_intAPPLICABILITYFLAG_INT;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strMEMO_VCHR;

        /// <summary>
        /// 疾病名称
        /// </summary>
        public string m_strDISEASENAME_VCHR;
    }
}
