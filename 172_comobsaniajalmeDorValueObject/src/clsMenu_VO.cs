using System;
using System.Collections; 

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMenu_VO  的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMenu_VO:clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///菜单ID
		///</summary>
		public string strMenu_ID= null ;
		///<summary>
		///菜单名称
		///</summary>
		public string strMenu_Text= null;
		///<summary>
		///对应功能码
		///</summary>
		public string strFuntion_Code= null ;
		///<summary>
		///是否有子菜单
		///</summary>
		public bool blnHas_Sub_Menu=false;
		///<summary>
		///父菜单ID
		///</summary>
		public string strParent_Menu_ID=null ;
		///<summary>
		///菜单级别
		///</summary>
		public int intMenu_Level=-1;
		///<summary>
		///菜单序号
		/// </summary>
		public int intMenu_Order=-1;
		///<summary>
		///快捷键码
		///</summary>
		public int intShortcut=-1;      
		///<summary>
		///当菜单项没有子菜单项时，是否显示快捷键
		///</summary>
		public bool blnShow_Shortcut=false;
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
		///<summary>
		///子菜单项
		///</summary>
		public ArrayList arlSub_Menu_Items=null;
		#endregion

		/// <summary>
		/// A record left at its defaults has null strings, false flags, -1 for level, order,
		/// shortcut and operation type, and a null arlSub_Menu_Items, so check for null before
		/// iterating sub items.
		/// </summary>
		public clsMenu_VO()
		{
		}
	}
}
