using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 过敏药品信息
    /// </summary>
    [Serializable]
    public class clsAllergicMedicineVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品ID
        /// </summary>
        public string m_strMedicineID = string.Empty;
        /// <summary>
        /// 药品拼音
        /// </summary>
        public string m_strPyCode = string.Empty;
        /// <summary>
        /// 药品名
        /// </summary>
        public string m_strMedicineName = string.Empty; 
        /// <summary>
        /// 药品标准码
        /// </summary>
        public string m_strMedicinestdID = string.Empty;
        /// <summary>
        /// 药品标准名
        /// </summary>
        public string m_strMedicinestdName = string.Empty;
        
    }
}
