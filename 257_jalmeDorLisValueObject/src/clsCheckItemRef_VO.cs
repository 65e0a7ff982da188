using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目参考值
    /// </summary>
    [Serializable]
    public class clsCheckItemRef_VO : clsJALMEDOR_BaseVO
    {
        #region 私有变量
        /// <summary>
        /// 检验项目编码
        /// </summary>
        public string m_strCheck_Item_ID;
        /// <summary>
        /// 定量参考值最小值
        /// </summary>
        public string m_strMin_Val;
        /// <summary>
        /// 参考值顺序(根据该值倒序取最第一条)
        /// </summary>
        public string m_strSeq_Int;
        /// <summary>
        /// 适用于年龄的下限
        /// </summary>
        public string m_strFrom_Age;
        /// <summary>
        /// 定性参考值
        /// </summary>
        public string m_strRef_Val;
        /// <summary>
        /// 样本编码
        /// </summary>
        public string m_strSampleType;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 适用于年龄的上限
        /// </summary>
        public string m_strTo_Age;
        /// <summary>
        /// 定量参考值最大值
        /// </summary>
        public string m_strMax_Val;
        /// <summary>
        /// 临床意义
        /// </summary>
        public string m_strClinic_Meaning;
        /// <summary>
        /// 月经周期编码(对应字典表)
        /// </summary>
        public string m_strMenses_ID;
        /// <summary>
        /// Starts as "" while the other fields start as null. Unlike clsLisCheckItemRef_VO, this
        /// class has no sample type ID or time fields, so the two cannot be swapped field for
        /// field.
        /// </summary>
        public string m_strPhysiologicalid = "";
        #endregion
    }
}
