/*
 * Keeps a list of KeyWord entries in a private ArrayList, which every ICollection member forwards
 * to. The constructor seeds eight C# words tagged CShape and three page-counter names tagged
 * SystemVariant, and Add and Remove change the list afterwards.
 */
using System;
using System.Collections;

namespace Base.Nurse.Report
{
	internal class KeyWords  : ICollection
	{
		private ArrayList al = new ArrayList();
		public KeyWords()
		{
			KeyWord key = new KeyWord("public",KeyWordType.CShape);
			this.Add(key);
			key = new KeyWord("private",KeyWordType.CShape);
			this.Add(key);
			key = new KeyWord("void",KeyWordType.CShape);
			this.Add(key);
			key = new KeyWord("class",KeyWordType.CShape);
			this.Add(key);
			key = new KeyWord("namespace",KeyWordType.CShape);
			this.Add(key);
			key = new KeyWord("using",KeyWordType.CShape);
			this.Add(key);
			key = new KeyWord("get",KeyWordType.CShape);
			this.Add(key);
			key = new KeyWord("set",KeyWordType.CShape);
			this.Add(key);
			// These three names match the PageCount, PageNumber and ParityPageNumber properties
			// that Parse.GetScript writes into the generated script class.
			key = new KeyWord("PageCount",KeyWordType.SystemVariant);
			this.Add(key);
			key = new KeyWord("PageNumber",KeyWordType.SystemVariant);
			this.Add(key);
			key = new KeyWord("ParityPageNumber",KeyWordType.SystemVariant);
			this.Add(key);
		}
		public void Add(KeyWord keyWord)
		{
			al.Add(keyWord);
		}
		public void Remove(KeyWord keyWord)
		{
			// Removes only the first matching entry; a keyword that is not in the list is ignored,
			// as ArrayList.Remove does.
			al.Remove(keyWord);
		}
		public void RemoveAt(int index)
		{
			al.RemoveAt(index);
		}
		public bool IsSynchronized
		{
			get { return al.IsSynchronized; }
		}

		public int Count
		{
			get { return al.Count; }
		}

		public void CopyTo(Array array, int index)
		{
			al.CopyTo(array, index);
		}
 
		public object SyncRoot
		{
			get { return al.SyncRoot; }
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return al.GetEnumerator();
		}
	}
}
