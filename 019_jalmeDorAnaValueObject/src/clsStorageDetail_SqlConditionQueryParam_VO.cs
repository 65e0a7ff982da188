using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 库存查询参数
    /// </summary>
    [Serializable]
    public class clsStorageDetail_SqlConditionQueryParam_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 库房ID
        /// </summary>
        public string m_strStorageID;//库房ID
        /// <summary>
        /// 库房名称
        /// </summary>
        public string m_strStorageName;//库房名称
        /// <summary>
        /// Only the two rack fields default to empty; the others start null.
        /// </summary>
        public string m_strStorageRackID = string.Empty;//货架位置
        public string m_strStorageRackName = string.Empty;//货架位置
        public string m_strMedicineTypeID;//药品类型代码
        public string m_strMedicineID;//药品ID
        /// <summary>
        /// The validity bounds are held as strings, not DateTime, and this class does no parsing.
        /// </summary>
        public string m_strValidBeginDate;//有效期前段
        public string m_strValidEndDate;//有效期后段
        public string m_strAssistCode;//助记符
        public bool m_blnZeroGross;//库存数量为零
    }
}
