// 报表数据源: 把 DataSet 的表包装成 ERDataTable. 175/047 共用 (见 IDataSource.cs).
using System;
using System.Data;

#if NURSEREPORT
namespace Base.Nurse.Report.DataSource
#else
namespace talvaNex.DataSource
#endif
{
	/// <summary>
	/// 由 DataSet 组成的数据源. 没有父关系的表为主表; 每个 DataRelation 的子表挂在父表下,
	/// 名称为 父表名_子表名, 随父表的当前行取子行.
	/// </summary>
	public class ERDataSource : IDataSource
	{
		private ERTables fTables = new ERTables();

		public ERDataSource()
		{
		}

		/// <summary>
		/// 加入一个 DataSet 的全部表, 可以多次加入.
		/// </summary>
		public void AddDataSet(DataSet dataSet)
		{
			if (dataSet == null)
				return;
			foreach (DataTable table in dataSet.Tables)
			{
				if (table.ParentRelations.Count == 0)
				{
					ERDataTable erTable = new ERDataTable(this, table);
					fTables.Add(erTable);
					AddChildTables(erTable, table);
				}
			}
		}

		private void AddChildTables(ERDataTable parent, DataTable table)
		{
			foreach (DataRelation relation in table.ChildRelations)
			{
				ERDataTable child = new ERDataTable(this, relation.ChildTable, parent, relation);
				fTables.Add(child);
				AddChildTables(child, relation.ChildTable);
			}
		}

		public ERTables Tables
		{
			get { return fTables; }
		}

		#region IDataSource 成员
		public int TableCount()
		{
			return fTables.Count;
		}

		public IDataTable Table(int index)
		{
			if (index < 0 || index >= fTables.Count)
				return null;
			return fTables[index];
		}

		public IDataTable Table(string name)
		{
			return fTables[name];
		}
		#endregion
	}
}
