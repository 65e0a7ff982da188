// 报表数据源接口. talvaNex (175) 与 Base.Nurse.Report (047) 是同一报表引擎的两个版本,
// 本文件两处共用: 047 以 NURSEREPORT 编译, 类放在 Base.Nurse.Report 名称空间.
using System;

#if NURSEREPORT
namespace Base.Nurse.Report.DataSource
#else
namespace talvaNex.DataSource
#endif
{
	/// <summary>
	/// 数据表的当前行位置改变.
	/// </summary>
	public delegate void PositionChanged(IDataTable dataTable, int position);

	/// <summary>
	/// 报表数据源: 一组数据表.
	/// </summary>
	public interface IDataSource
	{
		/// <summary>
		/// 数据表数量.
		/// </summary>
		int TableCount();

		/// <summary>
		/// 按序号取数据表.
		/// </summary>
		IDataTable Table(int index);

		/// <summary>
		/// 按名称(TableName())取数据表, 没有时为null.
		/// </summary>
		IDataTable Table(string name);
	}

	/// <summary>
	/// 报表数据表: 带当前行的游标.
	/// </summary>
	public interface IDataTable
	{
		event PositionChanged OnPositionChanged;

		string TableName();
		string ShortTableName();
		IColumns Columns();
		IDataTable ParentDataTable();
		int Position();
		void First();
		void Last();
		void Prior();
		void Next();
		void Goto(int index);
		object DataValue(int index);
		object DataValue(string columnName);
		bool Top();
		bool Bottom();
		int RowCount();
	}

	/// <summary>
	/// 数据表的列集合.
	/// </summary>
	public interface IColumns
	{
		IColumn Column(int index);
		IColumn Column(string name);
		int Count();
	}

	/// <summary>
	/// 数据表的列.
	/// </summary>
	public interface IColumn
	{
		int MaxLength();
		Type DataType();
		string ColumnName();
		string Caption();
		IDataTable DataTable();
	}
}
