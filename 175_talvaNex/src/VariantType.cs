// 报表变量的类型 (Variant 构造时转成脚本中的类型名). 175/047 共用 (见 DataSource/IDataSource.cs).
#if NURSEREPORT
namespace Base.Nurse.Report
#else
namespace talvaNex
#endif
{
	public enum VariantType
	{
		String,
		Int,
		Decimal,
		Double
	}
}
