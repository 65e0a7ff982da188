/*
 * Keeps report data tables in an insertion-ordered list that can be read by index or by name. A
 * name lookup walks the list and returns the first table whose TableName() matches, or null if
 * none does. Duplicate names are allowed, but a name lookup only ever finds the first one.
 */
namespace Base.Nurse.Report.DataSource
{
    using System.Collections.Generic;
    using System.Collections;


    public class ERTables
    {
        private ArrayList fList = new ArrayList();
        public ERTables()
        {
        }

        #region IDataTables 成员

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
            get { return (IDataTable)fList[index]; }
        }

        public IDataTable this[string name]
        {
            get
            {
                foreach (IDataTable dt in fList)
                {
                    // For an ERDataTable, TableName() includes the parent prefix, so a child table
                    // has to be looked up by its prefixed name.
                    if (dt.TableName() == name)
                    {
                        return dt;
                    }
                }
                return null;
            }
        }

        public int Count
        {
            get { return fList.Count; }
        }

        #endregion
    }
}
