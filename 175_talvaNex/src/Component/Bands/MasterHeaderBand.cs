// 主表头, 主数据之前打印一次. 175/047 共用 (见 DataSource/IDataSource.cs).
using System.ComponentModel;

#if NURSEREPORT
namespace Base.Nurse.Report.Component.Bands
#else
namespace talvaNex.Component.Bands
#endif
{
	/// <summary>
	/// 主表头, 主数据之前打印一次.
	/// </summary>
	[Description("String.MasterHeader")]
	public class MasterHeaderBand : Band
	{
		public MasterHeaderBand()
		{
			this.Caption = Language.GetString("String.MasterHeader");
		}
	}
}
