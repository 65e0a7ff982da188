using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// Keeps the original and the new application ID side by side with the order and department
    /// IDs. Every field starts null.
    /// </summary>
    [Serializable]
    public class clsAppUnitOrderdicID_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请ID
        /// </summary>
        public string m_strApplID;
        /// <summary>
        /// 医嘱ID(用于获取申请单定义GROUPID)
        /// </summary>
        public string m_strOrderdicID;
        /// <summary>
        /// 申请医生所属科室ID
        /// </summary>
        public string m_strAppUnitID;
        /// <summary>
        /// 新的申请ID 
        /// </summary>
        public string m_strNewApplID;
        /// <summary>
        /// ItemID
        /// </summary>
        public string m_strItemID;
        public string m_strSOURCEITEMID_VCHR;
        public string m_strSOURCEEXTENSIONID_VCHR;

    }
}
