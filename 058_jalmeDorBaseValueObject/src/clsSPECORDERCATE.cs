using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 特殊医嘱类
    /// </summary>
    [Serializable]
    public class clsSPECORDERCATE : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 外出医嘱分类
        /// </summary>
        public string m_strORDERCATEID_LEAVE_CHR = "";

        /// <summary>
        /// 转科医嘱分类
        /// </summary>
        public string m_strORDERCATEID_TRANSFER_CHR = "";

		/// <summary>
		/// 出科时限(分钟)
		/// </summary>
		public int m_intLEAVERANGE_INT;
		/// <summary>
		/// 是否检查禁忌症
		/// </summary>
		public int m_intISCHECKMED;


		/// <summary>
		/// 药品医嘱分类
		/// </summary>
		public string m_strORDERCATEID_MEDICINE_CHR = "";
		/// <summary>
		/// 中草药医嘱分类
		/// </summary>
		public string m_strMID_MEDICINE_CHR = "";

		/// <summary>
		/// 检验医嘱分类
		/// </summary>
		public string m_strORDERCATEID_LIS_CHR = "";
		/// <summary>
		/// 是否检查医嘱互斥
		/// </summary>
		public int m_intISORDEREXCLUDE;
		/// <summary>
		/// These category IDs start as empty strings, like the others in this class, so an
		/// unconfigured category is "" rather than null.
		/// </summary>
		public string m_strORDERCATEID_CMH = string.Empty;
		public string m_strORDERCATEID_PASC_CHR = string.Empty;
		/// <summary>
		/// 陪护医嘱
		/// </summary>
		public string m_strORDERCATEID_CL = string.Empty;

		/// <summary>
		/// 是否开启金额控制
		/// </summary>
		public int m_intISCONTRLMONEYACTIVED;
		/// <summary>
		/// 是否自动生成住院号
		/// </summary>
		public int m_intISHOSNUMATUO;

		/// <summary>
		/// 床位费分类
		/// </summary>
		public string m_strBEDCHARGECATE = "";

		/// <summary>
		/// 饮食医嘱
		/// </summary>
		public string m_strEATDICCATE = "";

		/// <summary>
		/// 护理医嘱
		/// </summary>
		public string m_strNURSECATE = "";

		/// <summary>
		/// 收费自动产生
		/// </summary>
		public string m_strAUTOCHARGEITEMTYPE = "";

		/// <summary>
		/// 医嘱频次
		/// </summary>
		public string m_strFREQID_CHR = "";

		/// <summary>
		/// 频次名称
		/// </summary>
		public string m_strFREQNAME_CHR = "";

		/// <summary>
		/// 用法
		/// </summary>
		public string m_strUSAGEID_CHR = "";

		/// <summary>
		/// 连续频次
		/// </summary>
		public string m_strCONFREQID_CHR = "";

        /// <summary>
        /// 序号
        /// </summary>
        public int m_intSEQ_INT;

        /// <summary>
        /// Starts empty, so reading it from a new instance never gives null.
        /// </summary>
        public string m_strNurseOrder = string.Empty;
    }
}
