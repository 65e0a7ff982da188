using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsToolbar_Button_VO  的摘要说明。
	/// </summary>
	[Serializable]
	public class clsToolbar_Button_VO:clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///菜单ID
		///</summary>
		public string strToolbar_Button_ID= null ;
		///<summary>
		///菜单名称
		///</summary>
		public string strToolbar_Button_Text= null;
		///<summary>
		///菜单级别
		///</summary>
		public int intToolbar_Button_ImmageIdx=-1;
		///<summary>
		///菜单序号
		/// </summary>
		public int intToolbar_Button_Idx=-1;
		///<summary>
		///操作类型
		///</summary>
		public int intOperation_Type=-1;
		///<summary>
		///操作名称
		///</summary>
		public string strOperation_Name=null ;
		///<summary>
		///对应DLL全路径
		///</summary>
		public string strDLL_Full_Path=null ;
		///<summary>
		///命名空间类名
		///</summary>
		public string strClass_Namespace=null ;
		#endregion

		/// <summary>
		/// Defaults match clsMenu_VO: strings null, and image index, button index and operation
		/// type -1, so -1 is the unset state.
		/// </summary>
		public clsToolbar_Button_VO()
		{
		}
	}
}
