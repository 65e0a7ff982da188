using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 门诊下一步按钮菜单VO
	/// </summary>
	[Serializable]
	public class clsToolbar_Button_VO: clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 按钮代码
		/// </summary>
		public string strToolbar_Button_ID;
		/// <summary>
		/// 按钮描述
		/// </summary>
		public string strToolbar_Button_Text;
		/// <summary>
		/// 当前执行的操作名称
		/// </summary>
		public string strOperation_Name;
		/// <summary>
		/// 当前操作函数所在的DLL的信息（全路径名）
		/// </summary>
		public string strDLL_Full_Path;
		/// <summary>
		/// 当前操作函数的命名空间名
		/// </summary>
		public string strClass_Namespace;
		/// <summary>
		/// 按钮的表情图像的序号
		/// </summary>
		public int intToolbar_Button_ImmageIdx = -1;
		/// <summary>
		/// 按钮排序
		/// </summary>
		public int intToolbar_Button_Idx = -1;
		/// <summary>
		/// 操作类型 0:底层操作 1：表单操作
		/// </summary>
		public int intOperation_Type = -1;
	}
}
