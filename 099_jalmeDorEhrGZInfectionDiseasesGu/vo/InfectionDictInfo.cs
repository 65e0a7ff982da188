using System;

namespace jalmeDor.Ehr.GZInfectionDiseases.ValueObject
{
    /// <summary>
    /// 传染病报告卡字典项(编码/名称): InfectionDictCollection 的各字典、ICD 诊断下拉框用它绑定 (列 code/name)
    /// </summary>
    [Serializable]
    public class InfectionDictInfo
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
