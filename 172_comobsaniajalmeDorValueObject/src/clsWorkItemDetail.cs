using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// m_strCodeValue takes the per-modality code listed below, such as CT128 for CT; m_strCodeNO
    /// and m_strDescription are noted as unused for now.
    /// </summary>
    [Serializable]
    public class clsWorkItemDetail : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 检查ID
        /// </summary>
        public string m_strScheprostepId;
        /// <summary>
        /// 编码
        /// CT: CT128
        /// DR: CXR
        /// MG: MAMMO
        /// MR: MRI
        /// US: US
        /// XA: XA256
        /// XC: XC
        /// NM/PET核医学: NM16
        /// </summary>
        public string m_strCodeValue;

        /// <summary>
        /// 编码含义
        /// </summary>
        public string m_strCodeMeaning;
        /// <summary>
        /// 编码来源
        /// </summary>
        public string m_strCodingSchDesignator;
        /// <summary>
        /// 编码号 暂时不用
        /// </summary>
        public string m_strCodeNO;
        /// <summary>
        /// 描述 暂时不用
        /// </summary>
        public string m_strDescription;


    }
}
