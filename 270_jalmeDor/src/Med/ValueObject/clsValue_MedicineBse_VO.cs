using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 药品基本信息--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsValue_MedicineBse_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药品标准ID
        /// </summary>
        public string m_strMedicineStdID;

        /// <summary>
        /// 药品ID
        /// </summary>
        public string m_strMedicineID;

        /// <summary>
        /// 助记码
        /// </summary>
        public string m_strAssistCode;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMedicineName;

        /// <summary>
        /// 生产商ID
        /// </summary>
        public string m_strProductorID;

        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMedSpec;

        /// <summary>
        /// 剂型
        /// </summary>
        public string m_strMedicinePrepType;
    }
}
