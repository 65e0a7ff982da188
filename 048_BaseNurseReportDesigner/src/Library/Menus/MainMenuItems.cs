/*
 * Keeps an ordered row of MainMenuItem objects, each built from a MenuCommand and laid out left to
 * right, plus a parallel MenuCommandCollection. Add places an item at the running offset; Remove
 * disposes the match and re-lays the row.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Base.Nurse.Report.Designer.Library.Menus
{
	public class MainMenuItems
	{
		/// <summary>
		/// Next item's x position, e.g. widths 40 and 60 put items at 10 and 50.
		/// </summary>
		private int Left=10;

		private ArrayList fArrayList=new ArrayList();

		private Base.Nurse.Report.Designer.Library.Collections.MenuCommandCollection fMenuCommands=new Base.Nurse.Report.Designer.Library.Collections.MenuCommandCollection();

		private MainMenu fMainMenu=null;

		public MainMenuItems(MainMenu mainMenu)
		{
			fMainMenu=mainMenu;
		}

		public Base.Nurse.Report.Designer.Library.Collections.MenuCommandCollection MenuCommands
		{
			get
			{
				return fMenuCommands;
			}
		}

		public void Add(MenuCommand mc)
		{
			MainMenuItem mi=new MainMenuItem(mc,this.MainMenu);

			mi.Left=Left;
			mi.Top=0;
			Left+=mi.Width;
			// Index equals the item's list position, read before adding.
			mi.MenuIndex=fArrayList.Count;

			fArrayList.Add(mi);

			fMenuCommands.Add(mc);
		}

		public void Remove(MenuCommand mc)
		{
			foreach(MainMenuItem mi in fArrayList)
			{
				if(mi.MenuCommand.Equals(mc))
				{
					fArrayList.Remove(mi);
					mi.Dispose();
					Invalidate();
					// Needed because removing during foreach makes the enumerator throw on its
					// next step.
					break;
				}
			}

			fMenuCommands.Remove(mc);
		}

		public int Count
		{
			get
			{
				return fArrayList.Count;
			}
		}

		internal MainMenuItem this[int Index]
		{
			get
			{
				return (MainMenuItem)fArrayList[Index];
			}
		}

		public void Invalidate()
		{
			// Restarting at 10 closes any gap a removed item left.
			Left=10;

			for(int i=0;i<fArrayList.Count;i++)
			{
				MainMenuItem mi=(MainMenuItem)fArrayList[i];

				mi.MenuIndex=i;

				mi.Left=Left;

				Left+=mi.Width;
			}
		}

		public MainMenu MainMenu
		{
			get
			{
				return fMainMenu;
			}
		}
	}
}
