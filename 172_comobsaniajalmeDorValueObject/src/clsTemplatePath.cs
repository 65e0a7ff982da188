/*
 * Holds one node of a template path tree: its id, its parent's id, a name and full path, an order
 * number and a visibility level. Every field starts at 0 or "".
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsTemplate 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsTemplatePath
	{
		/// <roseuid>473B9519016C</roseuid>
		public clsTemplatePath()
		{
		}


        public int m_intPathID = 0;                 // 路径编号
        public int m_intParentID = 0;               // 上级路径编号
        public string m_strPathName = "";           // 路径名
        public string m_strFullPath = "";           // 全路径名
        public int m_intOrderNo = 0;                // 排列顺序号
        public int m_intVisiblityLevel = 0;         // 共享水平(0：共享，1：自己-科室，2：自己-个人)

	}
}
