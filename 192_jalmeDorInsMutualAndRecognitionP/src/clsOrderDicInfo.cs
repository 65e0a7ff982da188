namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// Order item entry with only identifiers and names. Unlike clsOrderDicInfo_discard it has no
    /// quantity, price or department fields.
    /// </summary>
    public class clsOrderDicInfo
    {
        /// <summary>
        /// 如果non-null使用他最为HIS申请ID
        /// </summary>
        public string m_strApplyID;
        /// <summary>
        /// 原始项目ID  
        /// </summary>
        public string m_strSourceitemid_vchr;
        /// <summary>
        /// 项目ID
        /// </summary>
        public string m_strOrderdicid_chr;
        /// <summary>
        /// 项目代码
        /// </summary>
        public string m_strUsercode_chr;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string m_strName_chr;
        /// <summary>
        /// 通用名称
        /// </summary>
        public string m_strCommname_vchr;
    }
}
