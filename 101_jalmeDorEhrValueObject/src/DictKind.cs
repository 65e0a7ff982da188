using System;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 字典类型
    /// </summary>
    [Serializable]
    public enum DictKind
    {
        /// <summary>
        /// 传染病类型
        /// </summary>
        InfectionType = 30,


        /// <summary>
        /// 按年月统计
        /// </summary>
        FirstInfectionType = 45,


        /// <summary>
        /// 按种族统计
        /// </summary>
        SecondInfectionType = 46,


        /// <summary>
        /// 按年龄统计
        /// </summary>
        ThirdInfectionType = 47,

        /// <summary>
        /// 结构统计
        /// </summary>
        OtherInfectionType = 48,


        /// <summary>
        /// 慢病需要统计的疾病
        /// </summary>
        ChronicType = 113,

    }
}
