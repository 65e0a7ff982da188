/*
 * Serializable holder for one insurance catalog item; the nine string fields declared here start
 * as empty strings, so a new instance has none of them null.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsShiyingVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsShiyingVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// The body is empty, so all values come from the field initializers, which run before the
		/// base constructor.
		/// </summary>
		public clsShiyingVO()
		{
		}
		public string HosCode=string.Empty;                     //医院编码
		public string ybitemcode=string.Empty;					//医保项目代码
		public string itemtype=string.Empty;					//医保目录的项目类型
		public string itemname=string.Empty;					//医保诊疗项目名称
		public string englishname=string.Empty;					//医保诊疗项目英文名称
		public string itemjixingtype=string.Empty;			    //诊疗项目剂型类型
		public string xzsyzbz=string.Empty;						//限制使用范围标志
		public string xzsysm=string.Empty;						//限制使用范围说明
		public string yxbz=string.Empty;						//有效标识
	}
}
