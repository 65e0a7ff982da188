// 主数据, 主表的每一行打印一次. 175/047 共用 (见 DataSource/IDataSource.cs).
using System.ComponentModel;

#if NURSEREPORT
namespace Base.Nurse.Report.Component.Bands
#else
namespace talvaNex.Component.Bands
#endif
{
	/// <summary>
	/// 主数据, 主表的每一行打印一次.
	/// </summary>
	[Description("String.MasterData")]
	public class MasterDataBand : DataBand
	{
		public MasterDataBand()
		{
			this.Caption = Language.GetString("String.MasterData");
		}
	}
}
