// 报表的事件委托. 175/047 共用 (见 DataSource/IDataSource.cs).
using System;

#if NURSEREPORT
namespace Base.Nurse.Report
#else
namespace talvaNex
#endif
{
	/// <summary>
	/// 开始创建页面(每一遍准备报表时, 在第一页之前).
	/// </summary>
	public delegate void BeforeCreatePageEventHandler(Report report);

	/// <summary>
	/// 创建了一页, index 为此时已有的页数.
	/// </summary>
	public delegate void CreatePageEventHandler(Page page, int index);

	/// <summary>
	/// 创建页面结束, pageCount 为总页数.
	/// </summary>
	public delegate void AfterCreatePageEventHandler(Report report, int pageCount);

	/// <summary>
	/// 解析(编译)报表脚本出错, 错误在 parse.Errors 中.
	/// </summary>
	public delegate void ParseErrorEventHandler(Report report, Parse parse);
}
