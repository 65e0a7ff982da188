using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsControl 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsControl
	{
		public clsControl()
		{
		}

        /// <summary>
        /// Not derived from clsJALMEDOR_BaseVO; all four fields start empty or at 0.
        /// </summary>
        public string m_strFormID = "";             // 单据编号
        public string m_strControlID = "";          // 文本编号
        public string m_strControlDesc = "";        // 文本描述
        public int m_intOrderNo = 0;                // 排列顺序号

	}
}
