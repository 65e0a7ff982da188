using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsForm 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsForm
	{
		public clsForm()
		{
		}

        /// <summary>
        /// Nothing here checks that m_intParentID refers to an existing m_intID.
        /// </summary>
        public int m_intID = 0;                     //单据流水号（唯一）
        public int m_intParentID = 0;               // 父单据流水号
        public string m_strFormID = "";             // 单据编号
        public string m_strFormDesc = "";           // 单据名称

	}
}
