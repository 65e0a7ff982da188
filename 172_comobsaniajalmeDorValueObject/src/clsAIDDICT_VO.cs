using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [System.Serializable]
    public class clsAIDDICT_VO : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
    {
		public string m_strJXCODE_CHR;
		/// <summary>
		/// 五笔编码
		/// </summary>
		public string m_strWBCODE_CHR;
		/// <summary>
		/// 拼音编码
		/// </summary>
		public string m_strPYCODE_CHR;
		/// <summary>
		/// 名称
		/// </summary>
		public string m_strDICTNAME_VCHR;
		public string m_strDICTID_CHR;
		/// <summary>
		/// 类型
		/// </summary>
		public string m_strDICTKIND_CHR;
		/// <summary>
		/// 顺序号
		/// </summary>
		public string m_strDICTSEQID_CHR;
		/// <summary>
		/// 自定义编码
		/// </summary>
		public string m_strDICTDEFINECODE_VCHR;
        public string m_strCodeAndName;

        /// <summary>
        /// Returns whatever is stored in m_strCodeAndName and is null until that field is set.
        /// </summary>
        public string m_strGetCodeAndName
        {
            get { return m_strCodeAndName;  }
        }

        /// <summary>
        /// Property-based data binding does not see public fields, so these getters expose the same
        /// values as properties.
        /// </summary>
        public string m_strGetDICTNAME_VCHR
        {
            get { return m_strDICTNAME_VCHR; }
        }
    }
}
