using System;

namespace jalmeDor.Ipd.ValueObject 
{
	#region clsDict_VO
	/// <summary>
	/// clsDict_VO
	/// </summary>
	[Serializable]
    public class clsDict_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Dictionary row with three lookup codes per entry. The sequence ID is a string, so
		/// sorting on it is textual: "10" comes before "9".
		/// </summary>
		public clsDict_VO()
		{
		}

        /// <summary>
        /// 字典种类
        /// </summary>
        public string m_strDictKind;
        /// <summary>
        /// 字典代码
        /// </summary>
        public string m_strDictID;
        /// <summary>
        /// 简写码
        /// </summary>
        public string m_strJxCode;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWbCode;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPyCode;
        /// <summary>
        /// 字典名称
        /// </summary>
        public string m_strDictName;
        /// <summary>
        /// 序号
        /// </summary>
        public string m_strDICTSEQID_CHR;
	}
	#endregion
}
