using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    ///申请单关系VO
    /// </summary>
    [Serializable()]
    public class clsApplyRelationVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单ID
        /// </summary>
        public string m_strAPPLY_ID_CHR;
        /// <summary>
        /// 病人ID//门诊处方单号
        /// </summary>
        public string m_strOUTPATRECIPEID_CHR;      
    }
}
