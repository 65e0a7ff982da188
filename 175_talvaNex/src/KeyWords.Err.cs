// 脚本编译出错时用来定位出错元件的关键字. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;
using System.Collections;

#if NURSEREPORT
namespace Base.Nurse.Report
#else
namespace talvaNex
#endif
{
	/// <summary>
	/// 生成脚本中的一段声明(Str, 作正则表达式查找), 它属于的对象(Obj: 报表, 页或元件),
	/// 以及类型(Type: 1 BeginPrint, 2 EndPrint, 3 表达式).
	/// </summary>
	public class ErrKeyWord
	{
		private string fStr = "";
		private object fObj = null;
		private int fType = 0;

		public ErrKeyWord(string str, object obj, int type)
		{
			fStr = str;
			fObj = obj;
			fType = type;
		}

		public string Str
		{
			get { return fStr; }
		}

		public object Obj
		{
			get { return fObj; }
		}

		public int Type
		{
			get { return fType; }
		}
	}

	/// <summary>
	/// ErrKeyWord 的有序集合.
	/// </summary>
	public class CollKeyWord : ICollection
	{
		private ArrayList al = new ArrayList();

		public void Add(ErrKeyWord keyWord)
		{
			al.Add(keyWord);
		}

		public void Clear()
		{
			al.Clear();
		}

		public ErrKeyWord this[int index]
		{
			get { return (ErrKeyWord)al[index]; }
		}

		public int Count
		{
			get { return al.Count; }
		}

		public bool IsSynchronized
		{
			get { return al.IsSynchronized; }
		}

		public object SyncRoot
		{
			get { return al.SyncRoot; }
		}

		public void CopyTo(Array array, int index)
		{
			al.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			return al.GetEnumerator();
		}
	}
}
