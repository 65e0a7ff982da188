namespace Emr.EditorSet.Gui
{
    /// <summary>
    ///     患者Patient_VO属性（用于标记症状要素）
    /// </summary>
    class clsPatientVOProperty
    {
        /// <summary>
        ///     属性名称
        /// </summary>
        public string Property { get; set; }

        /// <summary>
        ///     属性描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        ///     该属性的Sql
        /// </summary>
        public string SqlContext { get; set; }

        /// <summary>
        ///     Sql的参数
        /// </summary>
        public string SqlParams { get; set; }
    }
}
