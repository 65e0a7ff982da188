using System.Windows.Forms;
using System.Collections;

namespace jalmeDor.Pub.CustomForm.Gui
{
	/// <summary>
	/// <description>
	/// <para>描述：</para>
	/// <list type="Number">
	/// 目的是规范自定义表单菜单的化初始化方法
	/// </list>
	/// <para>算法机制: </para>
	/// <list type="Number">
	/// 无
	/// </list>
	/// <para>业务规则: </para>
	/// <list type="Number">
	/// 无
	/// </list>
	/// <para>可能异常: </para>
	/// <list type="Number">
	/// 无
	/// </list>
	/// </description>
	/// </summary>
	public interface iCustomFormMenuInit
	{
		/// <summary>
		/// 对自定义表单事件的绑定
		/// </summary>
		/// <param name="sender"></param>
		void m_mthCustomFormMenuClickBind(object sender);
		/// <summary>
		/// 保存的表单使用的菜单
		/// </summary>
		Hashtable P_HasFormMenu
		{
			// This is a non-generic Hashtable: keys and values come back as object and need casts.
			get;
			set;
		}
	}
}
