// 与 175_talvaNex/src/DataSource/ERColumns.cs 相同: 同一报表引擎在 talvaNex (175) 中的版本, 此处名称空间为 Base.Nurse.Report.
using System;
using System.Collections;
using System.Data;

namespace Base.Nurse.Report.DataSource
{
	/// <summary>
	/// Columns 的摘要说明。
	/// </summary>
	public class ERColumns:IColumns
	{
		DataColumnCollection fDataColumnCollection=null;
		IDataTable fDataTable=null;
		ArrayList fList=new ArrayList();
		/// <summary>
		/// Wraps every column of the collection once, in collection order, so Column(index)
		/// positions match the DataColumnCollection as it was at construction time.
		/// </summary>
		public ERColumns(DataColumnCollection dataColumnCollection,IDataTable dataTable)
		{
			fDataColumnCollection=dataColumnCollection;
            fDataTable = dataTable;
			
			ERColumn column=null;
			foreach(DataColumn dataColumn in fDataColumnCollection)
			{
					column=new ERColumn(dataColumn,dataTable);
					fList.Add(column);
			}

		}



		//	IColumns 成员
		public IColumn Column(int index)
		{
            // An index outside 0..Count-1 gives null rather than an exception, so callers must
            // check the result.
            if (fList.Count > index && index >= 0)
                return (IColumn)fList[index];
            else
                return null;
		}

		IColumn IColumns.Column(string name)
		{
            // Compares against ColumnName(), where spaces are already underscores, so "Unit Price"
            // must be looked up as "Unit_Price"; the first match wins.
            foreach (ERColumn column in fList)
            {
                if (column.ColumnName() == name)
                {
                    return column;
                }
            }
            return null;
		}

		public int Count()
		{
			// Reads the live collection, while Column() reads the list built in the constructor.
			return fDataColumnCollection.Count;
		}
	}



	/// <summary>
	/// Column 的摘要说明。
	/// </summary>
	public class ERColumn:IColumn
	{
		public ERColumn(DataColumn dataColumn,IDataTable dataTable)
		{
			fDataColumn=dataColumn;
            fDataTable = dataTable;
		}

		DataColumn fDataColumn=null;
		IDataTable fDataTable=null;

		//IColumn 成员

		public int MaxLength()
		{
			return fDataColumn.MaxLength;

		}

		public Type DataType()
		{
			return fDataColumn.DataType;
			
		}

		public string ColumnName()
		{
            // Spaces become underscores, e.g. "Unit Price" is returned as "Unit_Price"; Caption()
            // keeps the text unchanged.
            return fDataColumn.ColumnName.Replace(" ", "_");
		}
		public string Caption()
		{
            return fDataColumn.Caption;
        }

        public IDataTable DataTable()
        {
            return fDataTable;
        }
     



	}
}
