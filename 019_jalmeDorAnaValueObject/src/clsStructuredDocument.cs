using System;
using System.Collections.Generic;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
	/// <summary>
	/// 结构化生命体征数据文档值对象。
	/// </summary>
	[Serializable]
	public class clsStructuredDocument : clsJALMEDOR_BaseVO, System.Collections.IEnumerable
	{
		/// <summary>
		/// 结构化生命体征数据元素列表。
		/// </summary>
		private List<clsStructuredElement> m_lstElement = new List<clsStructuredElement>();

		/// <summary>
		/// 添加元素列表。
		/// </summary>
		/// <param name="element">结构化生命体征数据元素。</param>
		public void Add(clsStructuredElement element)
		{
			// Null elements and repeated tags are accepted as given. Enumeration returns elements
			// in insertion order. Add together with IEnumerable also allows collection-initializer
			// syntax.
			this.m_lstElement.Add(element);
		}

		/// <summary>
		/// 获取遍历指针。
		/// </summary>
		/// <returns>遍历指针。</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// This is the list's own enumerator. Adding an element during a foreach throws
			// InvalidOperationException. Items come back typed as object.
			return (System.Collections.IEnumerator)this.m_lstElement.GetEnumerator();
		}
	}

	/// <summary>
	/// 结构化生命体征数据元素值对象。
	/// </summary>
	[Serializable]
	public class clsStructuredElement : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 标签。
		/// </summary>
		public string m_strTag = string.Empty;

		/// <summary>
		/// 值。
		/// </summary>
		public string m_strValue;
	}
}
