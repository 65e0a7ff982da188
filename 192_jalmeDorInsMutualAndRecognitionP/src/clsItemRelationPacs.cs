namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// 医保平台检查检验项目对应信息
    /// </summary>
    public class clsItemRelationPacs
    {
        /// <summary>
        /// 医保检查项目编码
        /// </summary>
        public string m_strItemcode_vchr;
        /// <summary>
        /// 医保检查项目名称
        /// </summary>
        public string m_strItemname_vchr;
        /// <summary>
        /// 平台检查项目编码
        /// </summary>
        public string m_strPlatitemcode_vchr;
        /// <summary>
        /// 平台检查项目名称
        /// </summary>
        public string m_strPlatitemname_vchr;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;
    }
}
