/*
 * Keeps an ordered list of IDataTable objects that can be reached by position or by name. The name
 * lookup scans in insertion order and returns the first table whose TableName() matches, or null
 * when none does.
 */
using System.Collections;

namespace talvaNex.DataSource
{
	/// <summary>
	/// ERTables 的摘要说明。
	/// </summary>
	public class ERTables
	{
         ArrayList fList=new ArrayList();

        public ERTables()
         {
         }

        public void Add(IDataTable table)
	    {
			fList.Add(table);
	    }
        
	    public void Remove(IDataTable table)
	    {
			fList.Remove(table);
	    }
        
	    public void RemoveAt(int index)
	    {
	        fList.RemoveAt(index);
	    }
        
	    public IDataTable this[int index]
	    {
            // The cast holds because Add accepts only IDataTable, so every stored entry is one.
            get {return (IDataTable)fList[index];}
	    }
		public IDataTable this[string name]
		{
			get 
			{
				foreach(IDataTable table in fList)
				{
					if(table.TableName() == name)
						return table;
				}
				return null;
			}
		}

        public int Count
	    {
            get {return fList.Count;}
	    }
	}
}
