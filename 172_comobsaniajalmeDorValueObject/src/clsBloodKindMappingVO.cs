using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 血液品种对照VO
    /// </summary>
    [Serializable()]
    public class clsBloodKindMappingVO : clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// m_strBLOOD_KIND_ID_CHR：血液品种ID
        /// </summary>
        public string m_strBLOOD_KIND_ID_CHR;
        /// <summary>
        /// m_strBLOOD_KIND_MAPPING_NAME_VCHR：品种名常
        /// </summary>
        public string m_strBLOOD_KIND_MAPPING_NAME_VCHR;

    }
}
