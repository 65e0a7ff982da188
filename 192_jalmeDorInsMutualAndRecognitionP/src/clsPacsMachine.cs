namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// 检查设备档案
    /// </summary>
    public class clsPacsMachine
    {
        /// <summary>
        /// 设备主键
        /// </summary>
        public string m_strMachine_id_chr;
        /// <summary>
        /// 设备名称
        /// </summary>
        public string m_strMachine_name_vhar;
        /// <summary>
        /// 设备类型
        /// </summary>
        public string m_strCategory_id_chr;
        /// <summary>
        /// 设备简称
        /// </summary>
        public string m_strShort_name_chr;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaid_chr;
        /// <summary>
        /// Every field here is a string, including the sort key below. Sorting on those values as
        /// they stand compares text, so "10" comes before "9".
        /// </summary>
        public string m_strMachine_applytype_id;
        /// <summary>
        /// CT编码（CT标题）
        /// </summary>
        public string m_strAe_title_chr;
        /// <summary>
        /// 排序
        /// </summary>
        public string m_strOrderbyid;
    }
}
