namespace Emr.PatientExplorer
{
    /// <summary>
    /// 床位统计
    /// </summary>
    class clsBedStatusCount
    {
        /// <summary>
        /// 危重
        /// </summary>
        public int m_intDangerPatientCount;
        /// <summary>
        /// 病危
        /// </summary>
        public int m_intVeryUrgentPatientCount;
        /// <summary>
        /// 空床
        /// </summary>
        public int m_intEmptyBedCount;
        /// <summary>
        /// 总床位
        /// </summary>
        public int m_intTatolBedCount;
        /// <summary>
        /// 普通住院
        /// </summary>
        public int m_intNormalPatientCount;
        /// <summary>
        /// 特诊护理
        /// </summary>
        public int m_intSuperfineClassCount;
        /// <summary>
        /// 一级护理
        /// </summary>
        public int m_intFirstClassCount;
        /// <summary>
        /// 二级护理
        /// </summary>
        public int m_intsecondClassCount;
        /// <summary>
        /// 三级护理
        /// </summary>
        public int m_intThirdClassCount;
        /// <summary>
        /// 男
        /// </summary>
        public int m_intMaleCount;
        /// <summary>
        /// 女
        /// </summary>
        public int m_intFemaleCount;
    }
}
