// 与 047_BaseNurseReport/src/Pages.cs 相同: 同一报表引擎在 Base.Nurse.Report (047) 中的版本, 此处名称空间为 talvaNex.
using System;
using System.Collections;

namespace talvaNex
{
	public delegate void PageEvent_Handler(Page page);

	/// <summary>
	/// Ordered list of one report's pages. Each add and remove raises AddPage or RemovePage, and
	/// removed pages are disposed here.
	/// </summary>
	public class Pages
	{
		private Report fCurReport = null;
		private ArrayList fList = new System.Collections.ArrayList();
		public Pages(Report report)
		{
			fCurReport = report;
		}
		public Report CurReport
		{
			get { return fCurReport; }
			set { fCurReport = value; }
		}
		public Page Add()
		{
			Page p = new Page(fCurReport);
			p.Name = CreateName();
			fList.Add(p);
			if(AddPage != null)
			{
				AddPage(p);
			}
			return p;
		}
		/// <summary>
		/// Moves the given page onto this report but keeps its name as given, so this overload can
		/// add a second page with an existing name.
		/// </summary>
		public Page Add(Page page)
		{
			page.CurReport = fCurReport;
			fList.Add(page);
			if(AddPage != null)
			{
				AddPage(page);
			}
			return page;
		}
		/// <summary>
		/// RemovePage fires after the page has left the list and before it is disposed, so handlers
		/// can still read it.
		/// </summary>
		public void Remove(Page page)
		{
			fList.Remove(page);
			if(RemovePage != null)
			{
				RemovePage(page);
			}
            page.Dispose();
		}
		/// <summary>
		/// An index at or past Count is ignored. A negative index still throws from ArrayList.
		/// </summary>
		public void RemoveAt(int Index)
		{
			if(fList.Count > Index)
			{
				Page p = (Page)fList[Index];
				
				fList.RemoveAt(Index);
				if(RemovePage != null)
				{
					RemovePage(p);
				}

                p.Dispose();
			}
		}
		public void Clear()
		{
			while(fList.Count > 0)
			{
                Page p = (Page)fList[0];
				fList.Remove(p);
				if(RemovePage != null)
				{
					RemovePage(p);
				}

                p.Dispose();
			}
			fList.Clear();
            
		}
		public Page this[int Index]
		{
			get{ return (Page)fList[Index];}
		}
		public Page this[string name]
		{
			get
			{
				foreach(Page page in fList.ToArray())
				{
					if(page.Name == name) return page;
				}
				return null;
			}
		}
		public System.Collections.ICollection PageList
		{
			get{return fList;}
		}
		public int Count
		{
			get{return fList.Count;}
		}
		/// <summary>
		/// Returns the lowest free "PageN" name from 1 upward. For example, with Page1 and Page3
		/// present it returns Page2.
		/// </summary>
		public string CreateName()
		{
			string nn = "Page1";
			if(this[nn] == null) return nn;
			int i = 2;
			while(this["Page" + i.ToString()] != null) i++;
			return "Page" + i.ToString();
		}
		public event PageEvent_Handler AddPage;
		public event PageEvent_Handler RemovePage;

		
	}
}
