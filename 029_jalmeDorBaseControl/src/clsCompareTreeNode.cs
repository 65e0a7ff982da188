using System;
using System.Windows.Forms;
using System.Collections;

namespace jalmeDor.Base.Control
{
	/// <summary>
	/// 比较类，用来实现排序
	/// </summary>
	public class clsCompareTreeNode : IComparer
	{
		/// <summary>
		/// 排序方式，TRUE表示降序
		/// </summary>
		private bool m_blnNeedDesc = false;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="p_blnNeedDesc">排序方式，TRUE表示降序</param>
		public clsCompareTreeNode(bool p_blnNeedDesc)
		{
			m_blnNeedDesc = p_blnNeedDesc;
		}
		
		/// <summary>
		/// 实现比较方式，默认是升序
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(object x, object y)
		{
            // Throws InvalidCastException unless both items are TreeNodes. Text is compared
            // culture-sensitively.
            TreeNode t1 = (TreeNode)x;
            TreeNode t2 = (TreeNode)y;

			// Descending order negates the ascending result.
			if (!m_blnNeedDesc)
				return t1.Text.CompareTo(t2.Text);
			else
				return -t1.Text.CompareTo(t2.Text);
		}
	}
	
}
