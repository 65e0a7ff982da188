namespace EmrControl
{
    /// <summary>
    /// 床位状态计数 (clsHjalririaManagerDomain 的床位视图统计结果)
    /// 如果有新增加的状态信息，请直接增加到该类中
    /// </summary>
    public class clsBedStatusCount
    {
        public int m_intDangerPatientCount = 0;//危重病历统计
        public int m_intVeryUrgentPatientCount = 0;//急速统计
        public int m_intEmptyBedCount = 0;//空床统计
        public int m_intTatolBedCount = 0;//统计开放床位数
        public int m_intNormalPatientCount = 0;//普通
        public int m_intSuperfineClassCount = 0;//特等
        public int m_intFirstClassCount = 0;//一等
        public int m_intsecondClassCount = 0;//二等
        public int m_intThirdClassCount = 0;//三等

        public int m_intMaleCount = 0;//男性
        public int m_intFemaleCount = 0;//女性
    }
}
