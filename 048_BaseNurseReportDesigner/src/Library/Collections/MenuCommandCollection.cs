using System;
using System.Collections;
using Base.Nurse.Report.Designer.Library.Menus;

namespace Base.Nurse.Report.Designer.Library.Collections
{
	/// <summary>
	/// 菜单项集合(主菜单的菜单项, 或一个菜单项的子菜单项).
	/// </summary>
	public class MenuCommandCollection : CollectionBase
	{
		public MenuCommand this[int index]
		{
			get { return (MenuCommand)List[index]; }
		}

		/// <summary>
		/// 加入菜单项. 同一个菜单项(如分隔线)可以加入多次.
		/// </summary>
		public int Add(MenuCommand command)
		{
			return List.Add(command);
		}

		public void Remove(MenuCommand command)
		{
			if (List.Contains(command)) List.Remove(command);
		}

		public bool Contains(MenuCommand command)
		{
			return List.Contains(command);
		}

		public int IndexOf(MenuCommand command)
		{
			return List.IndexOf(command);
		}
	}
}
